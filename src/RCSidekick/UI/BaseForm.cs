/*
 * Base class for the application's forms, holding static defaults shared by every form and helpers
 * that fill combo boxes from model lists. LoadDefaults must run before forms rely on the static
 * fields: it stores the database helper and replaces the built-in fallback values with values read
 * from Setting rows. Each LoadComboBox overload clears the box, adds the items in list order and
 * can preselect one by Id. The Battery overloads can also leave out inactive items.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using RCSidekick.Infrastructure.Services;
using Database.Model;
using Database;

namespace RCSidekick.UI
{
    public class BaseForm : Form
    {
        #region Global Variables
        /// <summary>
        /// Null until LoadDefaults sets it; because the field is static, every form sees the same
        /// helper.
        /// </summary>
        protected static SQLiteDatabaseHelper databaseHelper = null;
        /// <summary>
        /// These initial values stand only until LoadDefaults overwrites them from the stored
        /// settings.
        /// </summary>
        protected static int defaultBatteryTypeId = 1;
        protected static bool defaultBatteryDisplayInactive = true;
        protected static int defaultBatteryCellsInSeries = 1;
        protected static int defaultBatteryPacksInParallel = 1;
        protected static int defaultCycleTypeId = 1;
        protected static decimal defaultCycleRateCValue = 1m;
        protected static int defaultModelTypeId = 1;
        protected static bool defaultModelDisplayInactive = true;
        #endregion

        #region Public Methods
        public BaseForm()
        {
        }

        /// <summary>
        /// Keeps the one database helper that all forms use, and reads the default* fields from the
        /// Setting rows that SQLiteDatabaseHelper.OnCreate seeds.
        /// </summary>
        public static void LoadDefaults(SQLiteDatabaseHelper helper)
        {
            databaseHelper = helper;
            SettingRepository settings = new SettingRepository(helper);
            // A missing key makes GetSetting return null, so reading .Value throws and
            // LoadDefaults stops, since it has no catch. A stored value that is not a valid number
            // or boolean makes the Parse call throw in the same way.
            defaultBatteryTypeId = int.Parse(settings.GetSetting("Battery.BatteryTypeId").Value);
            defaultBatteryCellsInSeries = int.Parse(settings.GetSetting("Battery.CellsInSeries").Value);
            defaultBatteryPacksInParallel = int.Parse(settings.GetSetting("Battery.PacksInParallel").Value);
            defaultBatteryDisplayInactive = bool.Parse(settings.GetSetting("Battery.DisplayInactive").Value);
            defaultCycleTypeId = int.Parse(settings.GetSetting("Cycle.CycleTypeId").Value);
            // With the invariant culture, a stored value such as "1.5" parses the same whatever
            // decimal separator the current culture uses.
            defaultCycleRateCValue = decimal.Parse(settings.GetSetting("Cycle.CycleRateCValue").Value, CultureInfo.InvariantCulture);
            defaultModelTypeId = int.Parse(settings.GetSetting("Model.ModelTypeId").Value);
            defaultModelDisplayInactive = bool.Parse(settings.GetSetting("Model.DisplayInactive").Value);
        }

        /// <summary>
        /// Items.Add returns the new item's index, which is used to select the match. An Id of 0 or
        /// less, including the default -1, selects nothing, so the box stays unselected after
        /// Clear.
        /// </summary>
        protected void LoadComboBox(ComboBox cb, List<DamageAssessmentType> items, int damageAssessmentTypeId = -1)
        {
            cb.Items.Clear();
            foreach (DamageAssessmentType item in items)
            {
                int i = cb.Items.Add(item);
                if (damageAssessmentTypeId > 0 && damageAssessmentTypeId == item.Id)
                {
                    cb.SelectedIndex = i;
                }
            }
        }
        protected void LoadComboBox(ComboBox cb, List<BatteryBrand> items, int batteryBrandId = -1)
        {
            cb.Items.Clear();
            foreach (BatteryBrand item in items)
            {
                int i = cb.Items.Add(item);
                if (batteryBrandId > 0 && batteryBrandId == item.Id)
                {
                    cb.SelectedIndex = i;
                }
            }
        }
        protected void LoadComboBox(ComboBox cb, List<BatteryType> items, int batteryTypeId = -1)
        {
            cb.Items.Clear();
            foreach (BatteryType item in items)
            {
                int i = cb.Items.Add(item);
                if (batteryTypeId > 0 && batteryTypeId == item.Id)
                {
                    cb.SelectedIndex = i;
                }
            }
        }
        /// <summary>
        /// A bool third argument picks this overload; an int third argument, or none at all, picks
        /// the Id-based overload below. Inactive batteries are skipped unless displayInactive is
        /// true.
        /// </summary>
        protected void LoadComboBox(ComboBox cb, List<Battery> items, bool selectFirstItem, bool displayInactive = true)
        {
            cb.Items.Clear();
            foreach (Battery item in items)
            {
                if (item.Active || displayInactive)
                {
                    cb.Items.Add(item);
                }
            }

            if (selectFirstItem && cb.Items.Count > 0) { cb.SelectedIndex = 0; }
        }
        protected void LoadComboBox(ComboBox cb, List<Battery> items, int batteryId = -1, bool displayInactive = true)
        {
            cb.Items.Clear();
            foreach (Battery item in items)
            {
                int i = -1;
                if (item.Active || displayInactive)
                {
                    i = cb.Items.Add(item);
                }
                // i stays -1 when the matching battery was left out as inactive, so SelectedIndex
                // is set to -1 and nothing is selected.
                if (batteryId > 0 && batteryId == item.Id)
                {
                    cb.SelectedIndex = i;
                }
            }
        }
        /// <summary>
        /// Preselection works as in the other Id-based overloads: the item whose Id equals a
        /// positive modelTypeId is selected, and the last such match wins if several share that Id.
        /// </summary>
        protected void LoadComboBox(ComboBox cb, List<RCModelType> items, int modelTypeId = -1)
        {
            cb.Items.Clear();
            foreach (RCModelType item in items)
            {
                int i = cb.Items.Add(item);
                if (modelTypeId > 0 && modelTypeId == item.Id)
                {
                    cb.SelectedIndex = i;
                }
            }
        }
        #endregion
    }
}
