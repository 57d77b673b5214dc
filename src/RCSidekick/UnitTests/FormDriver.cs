using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Database;
using Database.Model;
using RCSidekick.Infrastructure.Services;
using RCSidekick.UI;

namespace RCSidekick.UnitTests
{
    /// <summary>
    /// Drives the program's modal dialogs from a timer on the test thread, and lays out the
    /// database file beside the program as its start does.
    /// </summary>
    internal static class FormDriver
    {
        public static readonly string DatabasePathFileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RCSidekick.db");

        /// <summary>
        /// The first exception an action threw; every open form is closed when it happens.
        /// </summary>
        public static Exception Failure;

        /// <summary>
        /// A new database at version 1 with one brand and three batteries: B1 and B2 of three cells,
        /// B3 of four. The defaults of all forms are read from it.
        /// </summary>
        public static SQLiteDatabaseHelper NewDatabase()
        {
            Failure = null;
            File.Delete(DatabasePathFileName);
            SQLiteOpenHelper.DatabaseVersion = 1;
            SQLiteOpenHelper.DatabasePathFileName = DatabasePathFileName;
            SQLiteDatabaseHelper helper = new SQLiteDatabaseHelper();

            new BatteryBrandRepository(helper).Save(new BatteryBrand() { Brand = "Turnigy" });
            BatteryRepository batteries = new BatteryRepository(helper);
            batteries.Save(new Battery() { Label = "B1", Capacity = 2200, CellsInSeries = 3, MaxChargeRate = 2m, BatteryBrandId = 1, BatteryTypeId = 1, Active = true });
            batteries.Save(new Battery() { Label = "B2", Capacity = 2200, CellsInSeries = 3, MaxChargeRate = 0.5m, BatteryBrandId = 1, BatteryTypeId = 1, Active = true });
            batteries.Save(new Battery() { Label = "B3", Capacity = 1300, CellsInSeries = 4, MaxChargeRate = 2m, BatteryBrandId = 1, BatteryTypeId = 1, Active = true });

            BaseForm.LoadDefaults(helper);
            return helper;
        }

        /// <summary>
        /// Once a visible form that matches is open, runs the action on it. After ten seconds with
        /// none, or when the action throws, every open form is closed so no modal loop hangs.
        /// </summary>
        public static void When(Func<Form, bool> match, Action<Form> action)
        {
            DateTime until = DateTime.Now.AddSeconds(10);
            Timer timer = new Timer() { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(m => m.Visible && match(m));
                if (form == null && DateTime.Now < until)
                {
                    return;
                }

                timer.Stop();
                try
                {
                    if (form == null)
                    {
                        throw new TimeoutException("No form to drive was shown.");
                    }
                    action(form);
                }
                catch (Exception ex)
                {
                    Failure = Failure ?? ex;
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                    {
                        open.Close();
                    }
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Closes the next message box and hands back its caption.
        /// </summary>
        public static Func<string> CloseMessageBox()
        {
            string caption = null;
            When(m => m.GetType().Name == "MessageBoxForm", m => { caption = m.Text; m.Close(); });
            return () => caption;
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Types a key into a box through its KeyPress handlers; returns true when they refuse it.
        /// </summary>
        public static bool Refused(TextBox box, char key)
        {
            KeyPressEventArgs e = new KeyPressEventArgs(key);
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { e });
            if (!e.Handled && !char.IsControl(key))
            {
                box.SelectedText = key.ToString();
            }
            return e.Handled;
        }

        /// <summary>
        /// Runs the program's start with these arguments.
        /// </summary>
        public static void RunProgram(params string[] args)
        {
            typeof(CycleForm).Assembly.EntryPoint.Invoke(null, new object[] { args });
        }
    }
}
