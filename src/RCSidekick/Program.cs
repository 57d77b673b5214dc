using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Database;
using RCSidekick.Infrastructure.Services;
using RCSidekick.UI;

namespace RCSidekick
{
    static class Program
    {
        /// <summary>
        /// Opens or creates the database beside the program, then runs the cycle dialog for the
        /// batteries whose labels are the arguments: one label gives a single cycle, several a
        /// parallel one.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            SQLiteOpenHelper.DatabaseVersion = 1;
            SQLiteOpenHelper.DatabasePathFileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RCSidekick.db");

            SQLiteDatabaseHelper databaseHelper = new SQLiteDatabaseHelper();
            BaseForm.LoadDefaults(databaseHelper);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            new CycleForm(new BatteryRepository(databaseHelper).GetBatteries().Where(m => args.Contains(m.Label)).ToList()).ShowDialog();
        }
    }
}
