/*
 * Drives CycleForm and its dialogs end to end against a fresh database per test, then checks the
 * rows they stored. Each test first queues an action with FormDriver.When, then opens the modal
 * form through RunProgram or ShowDialog, which blocks until the action closes it with OK or
 * Cancel. Nested dialogs and message boxes get their own action, queued inside the outer one
 * before the click that opens them. An exception thrown in an action is held by FormDriver and
 * rethrown in TearDown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Database;
using Database.Model;
using NUnit.Framework;
using RCSidekick.Infrastructure.Services;
using RCSidekick.UI;

namespace RCSidekick.UnitTests
{
    /// <summary>
    /// Windows Forms dialogs, the open-file dialog among them, need a single-threaded apartment.
    /// </summary>
    [TestFixture, Apartment(System.Threading.ApartmentState.STA)]
    public class CycleFormTests
    {
        private SQLiteDatabaseHelper helper;

        [SetUp]
        public void SetUp()
        {
            // Deletes and reseeds the file with B1 and B2 of three cells and B3 of four, and
            // reloads the form defaults, so each test starts from the same state.
            helper = FormDriver.NewDatabase();
        }

        [TearDown]
        public void TearDown()
        {
            // The timer catches an action's exception so it can close the open forms; rethrowing
            // it here makes the test fail instead of passing.
            if (FormDriver.Failure != null)
            {
                throw FormDriver.Failure;
            }
        }

        private Battery Battery(string label)
        {
            return new BatteryRepository(helper).GetBatteries().Single(m => m.Label == label);
        }

        private static void Click(Form form, string button)
        {
            FormDriver.Find<Button>(form, button).PerformClick();
        }

        [Test]
        public void StartSavesASingleCycleWithTheStoredDefaults()
        {
            // These settings are stored before RunProgram, whose start calls LoadDefaults again
            // and so shows them on the new form.
            SettingRepository settings = new SettingRepository(helper);
            foreach (KeyValuePair<string, string> setting in new Dictionary<string, string>() { { "Cycle.CycleTypeId", "2" }, { "Cycle.CycleRateCValue", "0.8" } })
            {
                Setting row = settings.GetSetting(setting.Key);
                row.Value = setting.Value;
                settings.Save(row);
            }

            FormDriver.When(m => m is CycleForm, form =>
            {
                Assert.AreEqual("New Single Cycle", form.Text);
                Assert.AreEqual(1, FormDriver.Find<ListView>(form, "mBatteryList").Items.Count);
                Assert.AreEqual("Storage", FormDriver.Find<ComboBox>(form, "mCycleTypeList").Text);
                Assert.AreEqual("0.8", FormDriver.Find<TextBox>(form, "mChargeRate").Text);
                // The label follows from the rate and B1's 2200 mAh: 0.8 × 2200 = 1760 mAh, also
                // shown as 1.76 A.
                Assert.AreEqual("= ( 1.76A or 1760.0mAh )", FormDriver.Find<Label>(form, "mCalculatedAmps").Text);
                // B1 has three cells in series, so the IR boxes up to the third are enabled and
                // the fourth is not.
                Assert.IsTrue(FormDriver.Find<TextBox>(form, "mIR3").Enabled);
                Assert.IsFalse(FormDriver.Find<TextBox>(form, "mIR4").Enabled);
                FormDriver.Find<TextBox>(form, "mIR1").Text = "4.5";
                Click(form, "mOK");
            });
            FormDriver.RunProgram("B1");

            // Type id 2 is the one the combo box showed as Storage, taken from the stored setting.
            Cycle cycle = new CycleRepository(helper).GetCyclesByBatteryId(Battery("B1").Id).Single();
            Assert.AreEqual(2, cycle.CycleTypeId);
            Assert.AreEqual(0.8m, cycle.ChargeRate);
            Assert.AreEqual(4.5m, cycle.IR1);
            Assert.IsFalse(cycle.IsParallel);
        }

        [Test]
        public void StartWithoutAKnownBatteryShowsTheNoBatteryMessage()
        {
            // The handler is queued before the run and its caption is read once the run returns.
            // The label matches no battery, so the form gets an empty list.
            Func<string> caption = FormDriver.CloseMessageBox();
            FormDriver.RunProgram("nothing");

            Assert.AreEqual("No Battery Selected", caption());
            Assert.IsEmpty(new CycleRepository(helper).GetCycles());
        }

        [Test]
        public void StartSavesAParallelCycleAtTheLowestRate()
        {
            FormDriver.When(m => m is CycleForm, form =>
            {
                Assert.AreEqual("New Parallel Cycle", form.Text);
                // B1 allows 2C and B2 only 0.5C, so the parallel cycle takes 0.5; the 2.2 A shown
                // equals 0.5 × 4400 mAh, the two packs together.
                Assert.AreEqual("0.5", FormDriver.Find<TextBox>(form, "mChargeRate").Text);
                Assert.AreEqual("= ( 2.2A or 2200.0mAh )", FormDriver.Find<Label>(form, "mCalculatedAmps").Text);
                Click(form, "mOK");
            });
            FormDriver.RunProgram("B1", "B2");

            List<Cycle> cycles = new CycleRepository(helper).GetCycles();
            CollectionAssert.AreEquivalent(new[] { Battery("B1").Id, Battery("B2").Id }, cycles.Select(m => m.BatteryId));
            Assert.IsTrue(cycles.All(m => m.IsParallel && m.ChargeRate == 0.5m));
        }

        [Test]
        public void StartRefusesAParallelCycleOfDifferentCellCounts()
        {
            Func<string> caption = FormDriver.CloseMessageBox();
            // B1 has three cells and B3 four, so the start shows an error box and saves nothing.
            FormDriver.RunProgram("B1", "B3");

            Assert.AreEqual("Error!", caption());
            Assert.IsEmpty(new CycleRepository(helper).GetCycles());
        }

        [Test]
        public void EditUpdatesTheCycleItShows()
        {
            Battery battery = Battery("B1");
            CycleRepository cycles = new CycleRepository(helper);
            // Type id 3 shows as Discharge; the stored cycle is parallel, so the edit must keep
            // that flag.
            cycles.Save(new Cycle() { BatteryId = battery.Id, CycleTypeId = 3, CycleDate = new DateTime(2026, 3, 1), ChargeRate = 1.5m, IR2 = 3.3m, Note = "first", IsParallel = true });
            Cycle stored = cycles.GetCycles().Single();

            FormDriver.When(m => m is CycleForm, form =>
            {
                Assert.AreEqual("Edit Cycle", form.Text);
                Assert.AreEqual("Discharge", FormDriver.Find<ComboBox>(form, "mCycleTypeList").Text);
                Assert.AreEqual("1.5", FormDriver.Find<TextBox>(form, "mChargeRate").Text);
                Assert.AreEqual("3.3", FormDriver.Find<TextBox>(form, "mIR2").Text);
                FormDriver.Find<TextBox>(form, "mNotes").Text = "second";
                Click(form, "mOK");
            });
            new CycleForm(new List<Battery>() { battery }, stored).ShowDialog();

            Cycle edited = cycles.GetCycles().Single();
            // The same Id shows the row was updated, not inserted; the date is compared on its
            // date part only.
            Assert.AreEqual(stored.Id, edited.Id);
            Assert.AreEqual("second", edited.Note);
            Assert.AreEqual(new DateTime(2026, 3, 1), edited.CycleDate.Date);
            Assert.IsTrue(edited.IsParallel);
        }

        /// <summary>
        /// A charger log of one cycle: one charge row, then the discharge rows. Each row's supply
        /// amps are given; its pack volts are 11 and its number, and cell N's IR is N.5.
        /// </summary>
        private static string WriteLog(int cells, params string[] supplyAmps)
        {
            // Every row gets the same per-cell IR elements, so the IR count matches the cell count
            // written into Info.
            string ir = string.Concat(Enumerable.Range(1, cells).Select(m => string.Format("<Cell{0}IR>{0}.5</Cell{0}IR>", m)));
            // Row i gets minute i and pack volts 11.i; the first row has a different Mode value
            // from the rest, and SupplyAmps and AvgAmps both carry the given amps.
            string rows = string.Concat(supplyAmps.Select((amps, i) => string.Format(
                "<Data DateTime=\"2026-11-02T09:{0:00}:00\"><Cycle>1</Cycle><Mode>{1}</Mode><SupplyAmps>{2}</SupplyAmps><AvgAmps>{2}</AvgAmps><PackVolts>11.{0}</PackVolts>{3}</Data>",
                i, i == 0 ? 6 : 8, amps, ir)));
            // A unique temp name keeps tests apart; importing renames the file by appending
            // .IMPORTED.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            File.WriteAllText(path, string.Format("<DataSetChg><Info><Cells>{0}</Cells><Notes>Field charge</Notes></Info>{1}</DataSetChg>", cells, rows));
            return path;
        }

        private static void Import(Form form, string path)
        {
            // The open-file dialog is modal, so its handler is queued before the click; its
            // editable combo box takes the path and Open accepts it.
            FormDriver.When(m => m.Text == "Import Cycle Data From File", dialog =>
            {
                dialog.Controls.OfType<ComboBox>().First(m => m.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                dialog.Controls.OfType<Button>().First(m => m.Text == "Open").PerformClick();
            });
            Click(form, "mImport");
        }

        [Test]
        public void ImportFillsTheCycleFromTheLastPhaseAndRenamesTheLog()
        {
            string path = WriteLog(3, "1.0", "2.2", "4.4");

            FormDriver.When(m => m is CycleForm, form =>
            {
                Import(form, path);
                Assert.AreEqual(new DateTime(2026, 11, 2), FormDriver.Find<DateTimePicker>(form, "mCycleDate").Value.Date);
                // The rate comes from the peak amps of the rows after the first, 4.4 A, over B1's
                // 2.2 Ah: 4.4 / 2.2 = 2.000.
                Assert.AreEqual("2.000", FormDriver.Find<TextBox>(form, "mChargeRate").Text);
                Assert.AreEqual("11.100", FormDriver.Find<TextBox>(form, "mVoltsRemaining").Text);
                Assert.AreEqual("3.5", FormDriver.Find<TextBox>(form, "mIR3").Text);
                // The log has three cells, so the fourth IR box is left at 0.
                Assert.AreEqual("0", FormDriver.Find<TextBox>(form, "mIR4").Text);
                Assert.AreEqual("Field charge", FormDriver.Find<TextBox>(form, "mNotes").Text);
                Click(form, "mOK");
            });
            new CycleForm(new List<Battery>() { Battery("B1") }).ShowDialog();

            Assert.AreEqual(2.0m, new CycleRepository(helper).GetCycles().Single().ChargeRate);
            Assert.IsFalse(File.Exists(path));
            Assert.IsTrue(File.Exists(path + ".IMPORTED"));
        }

        [Test]
        public void ImportTakesThePeakAmpsOfTheLastCycleAndKeepsALogItCannotRename()
        {
            string path = WriteLog(3, "1.0", "9.9", "11.0", "2.2");
            // The first row moves to cycle 9 and the rest to cycle 10, so the last cycle holds
            // 9.9, 11.0 and 2.2, and its peak gives 11.0 / 2.2 = 5.000.
            File.WriteAllText(path, File.ReadAllText(path).Replace("<Cycle>1</Cycle><Mode>6", "<Cycle>9</Cycle><Mode>6").Replace("<Cycle>1</Cycle>", "<Cycle>10</Cycle>"));
            // A file already at the renamed path keeps the log from being renamed; the test
            // expects a message box, a saved cycle and both files unchanged.
            File.WriteAllText(path + ".IMPORTED", "older log");
            Func<string> caption = null;

            FormDriver.When(m => m is CycleForm, form =>
            {
                Import(form, path);
                Assert.AreEqual("5.000", FormDriver.Find<TextBox>(form, "mChargeRate").Text);
                // The box appears only after OK, so its handler is queued before that click.
                caption = FormDriver.CloseMessageBox();
                Click(form, "mOK");
            });
            new CycleForm(new List<Battery>() { Battery("B1") }).ShowDialog();

            Assert.IsNotNull(caption());
            Assert.AreEqual(5.0m, new CycleRepository(helper).GetCycles().Single().ChargeRate);
            Assert.IsTrue(File.Exists(path));
            Assert.AreEqual("older log", File.ReadAllText(path + ".IMPORTED"));
        }

        [Test]
        public void ImportRefusesALogOfAnotherCellCount()
        {
            string imported = WriteLog(3, "1.0", "2.2", "4.4");
            string path = WriteLog(4, "1.0", "1.0", "1.0");

            FormDriver.When(m => m is CycleForm, form =>
            {
                Import(form, imported);
                // The second log has four cells against B1's three: an Import Error box appears,
                // the values of the first import stay, and the refused log is not renamed.
                Func<string> caption = FormDriver.CloseMessageBox();
                Import(form, path);
                Assert.AreEqual("Import Error", caption());
                Assert.AreEqual("2.000", FormDriver.Find<TextBox>(form, "mChargeRate").Text);
                Click(form, "mOK");
            });
            new CycleForm(new List<Battery>() { Battery("B1") }).ShowDialog();

            Assert.IsTrue(File.Exists(imported + ".IMPORTED"));
            Assert.IsTrue(File.Exists(path));
        }

        [Test]
        public void CycleTypesAreAddedAndRenamedFromTheDialog()
        {
            FormDriver.When(m => m is CycleForm, form =>
            {
                ComboBox types = FormDriver.Find<ComboBox>(form, "mCycleTypeList");

                // The type dialog opens modally from inside this action, so its handler is queued
                // before the button that shows it.
                FormDriver.When(m => m is CycleTypeForm, dialog =>
                {
                    Assert.AreEqual("", FormDriver.Find<TextBox>(dialog, "mType").Text);
                    FormDriver.Find<TextBox>(dialog, "mType").Text = "Break-in";
                    Click(dialog, "mOK");
                });
                Click(form, "mNewCycleType");
                Assert.AreEqual("Break-in", types.Text);

                FormDriver.When(m => m is CycleTypeForm, dialog =>
                {
                    Assert.AreEqual("Break-in", FormDriver.Find<TextBox>(dialog, "mType").Text);
                    FormDriver.Find<TextBox>(dialog, "mType").Text = "Run-in";
                    Click(dialog, "mOK");
                });
                Click(form, "mEditCycleType");
                Assert.AreEqual("Run-in", types.Text);
                // The four seeded types plus the one added make five, so the rename changed the
                // new row rather than adding another.
                Assert.AreEqual(5, types.Items.Count);
                // The types stay stored although the cycle form is cancelled, as the list below
                // shows in alphabetical order.
                Click(form, "mCancel");
            });
            new CycleForm(new List<Battery>() { Battery("B1") }).ShowDialog();

            Assert.AreEqual(new[] { "Balance", "Discharge", "Non Balance", "Run-in", "Storage" }, new CycleTypeRepository(helper).GetCycleTypes().Select(m => m.Type));
        }

        [Test]
        public void NumberBoxesRefuseWhatTheirFilterDoesNotAllow()
        {
            FormDriver.When(m => m is CycleForm, form =>
            {
                TextBox rate = FormDriver.Find<TextBox>(form, "mChargeRate");
                // With everything selected, '1' replaces the text and 'a' is refused. The first
                // point passes and the second is refused, '2' and '5' give 1.25, and '7' would be
                // a third decimal place, so it is refused.
                rate.SelectAll();
                Assert.IsFalse(FormDriver.Refused(rate, '1'));
                Assert.IsTrue(FormDriver.Refused(rate, 'a'));
                Assert.IsFalse(FormDriver.Refused(rate, '.'));
                Assert.IsTrue(FormDriver.Refused(rate, '.'));
                Assert.IsFalse(FormDriver.Refused(rate, '2'));
                Assert.IsFalse(FormDriver.Refused(rate, '5'));
                Assert.IsTrue(FormDriver.Refused(rate, '7'));
                Assert.AreEqual("1.25", rate.Text);

                TextBox volts = FormDriver.Find<TextBox>(form, "mVoltsRemaining");
                volts.Text = "11.12";
                Assert.IsFalse(FormDriver.Refused(volts, '5'));
                // The IR box refuses a minus even though it is disabled for a three-cell battery,
                // since Refused calls its KeyPress handlers directly.
                Assert.IsTrue(FormDriver.Refused(FormDriver.Find<TextBox>(form, "mIR16"), '-'));
                Click(form, "mCancel");
            });
            new CycleForm(new List<Battery>() { Battery("B1") }).ShowDialog();
        }

        [Test]
        public void AboutBoxShowsTheProgramsAssemblyTexts()
        {
            using (AboutForm form = new AboutForm())
            {
                form.Show();
                Assert.AreEqual("About RCSidekick", form.Text);
                Assert.AreEqual("RCSidekick", FormDriver.Find<Label>(form, "ctlProductCompany").Text);
                Assert.AreEqual("Version: 1.0.0.0", FormDriver.Find<Label>(form, "ctlProductVersion").Text);
                StringAssert.StartsWith("Keeps RC batteries", FormDriver.Find<RichTextBox>(form, "ctlProductComments").Text);
            }
        }
    }
}
