/*
 * Checks the database layer against the file FormDriver.NewDatabase lays out. It covers how
 * opening treats the stored version, the seeded lookups and settings, and how each repository's
 * Save handles new, existing and duplicate rows. It also checks the ordering and per-year counts
 * of the model, use and cycle queries.
 */
using System;
using System.IO;
using System.Linq;
using Database;
using Database.Model;
using NUnit.Framework;
using RCSidekick.Infrastructure.Services;

namespace RCSidekick.UnitTests
{
    [TestFixture]
    public class RepositoryTests
    {
        private SQLiteDatabaseHelper helper;

        [SetUp]
        public void SetUp()
        {
            // Each test starts from the deleted and reseeded file at version 1; this also resets
            // the static DatabaseVersion that the version tests change.
            helper = FormDriver.NewDatabase();
        }

        private int StoredVersion()
        {
            // Reads the version that opening a helper records in its single SQLiteOpenHelperModel
            // row; the connection is disposed after the read.
            using (SQLite.Net.SQLiteConnection db = helper.GetWritableDatabase())
            {
                return db.Table<SQLiteOpenHelperModel>().Single().DatabaseVersion;
            }
        }

        [Test]
        public void AFileOpensUnchangedAtItsVersionAndUpgradesOnlyToTheNext()
        {
            string[] keys = { "Battery.BatteryTypeId", "Battery.CellsInSeries", "Battery.PacksInParallel", "Battery.DisplayInactive", "Cycle.CycleTypeId", "Cycle.CycleRateCValue", "Model.ModelTypeId", "Model.DisplayInactive" };
            // Each of these setting keys exists right after creation.
            Assert.IsTrue(keys.All(m => new SettingRepository(helper).GetSetting(m) != null));

            // Reopening at the same version changes nothing: the version stays 1 and the seeded
            // rows are still there.
            new SQLiteDatabaseHelper();
            Assert.AreEqual(1, StoredVersion());
            Assert.AreEqual(3, new BatteryRepository(helper).GetBatteries().Count);
            Assert.AreEqual(4, new CycleTypeRepository(helper).GetCycleTypes().Count);

            // A version two steps ahead is refused with a message naming the next allowed one, so
            // upgrades go one version at a time.
            SQLiteOpenHelper.DatabaseVersion = 3;
            Exception skipped = Assert.Throws<Exception>(() => new SQLiteDatabaseHelper());
            StringAssert.Contains("The current version is 1 and the version you need to use for an upgrade is 2.", skipped.Message);

            SQLiteOpenHelper.DatabaseVersion = 2;
            new SQLiteDatabaseHelper();
            Assert.AreEqual(2, StoredVersion());

            // The file is now at 2, so opening it expecting 1 throws as well.
            SQLiteOpenHelper.DatabaseVersion = 1;
            Assert.Throws<Exception>(() => new SQLiteDatabaseHelper());
        }

        [Test]
        public void ANewFileMustStartAtVersionOne()
        {
            File.Delete(FormDriver.DatabasePathFileName);
            SQLiteOpenHelper.DatabaseVersion = 2;

            Exception refused = Assert.Throws<Exception>(() => new SQLiteDatabaseHelper());
            Assert.AreEqual("For a new database, the version must start at 1.", refused.Message);

            // After that refusal the file can still be created at version 1.
            SQLiteOpenHelper.DatabaseVersion = 1;
            new SQLiteDatabaseHelper();
            Assert.AreEqual(1, StoredVersion());
        }

        [Test]
        public void LookupsAreSeededInTheirOrder()
        {
            // Battery and model types come back alphabetically, although Quadcopter has id 2; the
            // damage list, which ends with Severe at id 3, is not alphabetical.
            Assert.AreEqual(new[] { "LiFe", "LiPo", "NiMh" }, new BatteryTypeRepository(helper).GetBatteryTypes().Select(m => m.Type));
            Assert.AreEqual(4.2m, new BatteryTypeRepository(helper).GetBatteryTypeById(1).MaxCharge);
            Assert.AreEqual(new[] { "None", "Moderate", "Severe" }, new DamageAssessmentRepository(helper).GetDamageAssessments().Select(m => m.Type));
            Assert.AreEqual("Severe", new DamageAssessmentRepository(helper).GetDamageAssessmentById(3).Type);
            Assert.AreEqual(new[] { "Airplane", "Helicopter", "Quadcopter" }, new ModelTypeRepository(helper).GetModelTypes().Select(m => m.Type));
            Assert.AreEqual("Quadcopter", new ModelTypeRepository(helper).GetModelTypeById(2).Type);
            Assert.AreEqual("Non Balance", new CycleTypeRepository(helper).GetCycleTypeById(4).Type);
        }

        [Test]
        public void SaveInsertsUpdatesAndRefusesADuplicate()
        {
            BatteryBrandRepository brands = new BatteryBrandRepository(helper);
            // A brand name already stored gives 0 and adds no row, while a new one gets the next
            // id; the battery type repository throws on a duplicate instead.
            Assert.AreEqual(0, brands.Save(new BatteryBrand() { Brand = "Turnigy" }));
            Assert.AreEqual(2, brands.Save(new BatteryBrand() { Brand = "Zippy" }));
            Assert.AreEqual(new[] { "Turnigy", "Zippy" }, brands.GetBatteryBrands().Select(m => m.Brand));
            Assert.AreEqual(4, new BatteryTypeRepository(helper).Save(new BatteryType() { Type = "LiHV" }));
            Assert.Throws<Exception>(() => new BatteryTypeRepository(helper).Save(new BatteryType() { Type = "LiPo" }));
            // Cycle, model and damage types also answer a duplicate with 0. A new type takes the
            // id after the seeded ones: five after four cycle types, four after three of the
            // others.
            Assert.AreEqual(0, new CycleTypeRepository(helper).Save(new CycleType() { Type = "Storage" }));
            Assert.AreEqual(5, new CycleTypeRepository(helper).Save(new CycleType() { Type = "Break-in" }));
            Assert.AreEqual(0, new ModelTypeRepository(helper).Save(new RCModelType() { Type = "Airplane" }));
            Assert.AreEqual(4, new ModelTypeRepository(helper).Save(new RCModelType() { Type = "Glider" }));
            Assert.AreEqual(0, new DamageAssessmentRepository(helper).Save(new DamageAssessmentType() { Type = "None" }));
            Assert.AreEqual(4, new DamageAssessmentRepository(helper).Save(new DamageAssessmentType() { Type = "Light" }));

            BatteryRepository batteries = new BatteryRepository(helper);
            Battery battery = batteries.GetBatteryById(3);
            battery.Label = "B3 old";
            battery.BatteryTypeId = 2;
            // Saving a row that has an Id updates it in place and returns that Id.
            Assert.AreEqual(3, batteries.Save(battery));
            Assert.AreEqual("B3 old", batteries.GetBatteryById(3).Label);
            Assert.AreEqual(new[] { "B3 old" }, batteries.GetBatteriesByType(2).Select(m => m.Label));
            // Type id 0 returns every battery, all three, rather than none.
            Assert.AreEqual(3, batteries.GetBatteriesByType(0).Count);
            // GetNextId reports 4 before the insert, and the insert then gets 4.
            Assert.AreEqual(4, batteries.GetNextId());
            Assert.AreEqual(4, batteries.Save(new Battery() { Label = "B4" }));

            SettingRepository settings = new SettingRepository(helper);
            Setting setting = settings.GetSetting("Model.DisplayInactive");
            setting.Value = "False";
            settings.Save(setting);
            Assert.AreEqual("False", settings.GetSetting("Model.DisplayInactive").Value);

            LocationRepository locations = new LocationRepository(helper);
            locations.Save(new Location() { Name = "Park", Latitude = 51.5m });
            // Location names are unique too: Field gets 2 after Park, a second Park gives 0, and
            // the list is sorted by name.
            Assert.AreEqual(2, locations.Save(new Location() { Name = "Field" }));
            Assert.AreEqual(0, locations.Save(new Location() { Name = "Park" }));
            Assert.AreEqual(new[] { "Field", "Park" }, locations.GetLocations().Select(m => m.Name));
        }

        [Test]
        public void ModelsAndTheirUsesAreFoundAndCountedForThisYear()
        {
            ModelRepository models = new ModelRepository(helper);
            // An empty model table reports 1 as the next id.
            Assert.AreEqual(1, models.GetNextId());
            models.Save(new RCModel() { ModelLabel = "Q1", ModelTypeId = 2 });
            Assert.AreEqual(2, models.Save(new RCModel() { ModelLabel = "A1", ModelTypeId = 1 }));
            Assert.AreEqual(new[] { "A1", "Q1" }, models.GetModels().Select(m => m.ModelLabel));
            Assert.AreEqual("Q1", models.GetModelsByTypeId(2).Single().ModelLabel);
            Assert.AreEqual("A1", models.GetModelById(2).ModelLabel);
            Assert.AreEqual(3, models.GetNextId());

            ModelUseRepository uses = new ModelUseRepository(helper);
            DateTime now = DateTime.Now;
            uses.Save(new RCModelUse() { ModelId = 1, DateOfUse = now.AddYears(-1) });
            uses.Save(new RCModelUse() { ModelId = 1, DateOfUse = now, LocationId = null });
            uses.Save(new RCModelUse() { ModelId = 2, DateOfUse = now.AddMinutes(-1), LocationId = 1 });
            // Only uses within this year count, so model 1 has one of its two. Its own uses and
            // all uses are listed newest first, which the location ids null, 1, null trace: now, a
            // minute ago, a year ago.
            Assert.AreEqual(1, uses.GetAnnualUsageCountByModel(1));
            Assert.AreEqual(new[] { now.Year, now.Year - 1 }, uses.GetUsageByModelId(1).Select(m => m.DateOfUse.Year));
            Assert.AreEqual(new int?[] { null, 1, null }, uses.GetUsage().Select(m => m.LocationId));

            CycleRepository cycles = new CycleRepository(helper);
            cycles.Save(new Cycle() { BatteryId = 1, CycleTypeId = 1, CycleDate = now.AddYears(-1) });
            cycles.Save(new Cycle() { BatteryId = 1, CycleTypeId = 1, CycleDate = now });
            Assert.AreEqual(3, cycles.Save(new Cycle() { BatteryId = 2, CycleTypeId = 1, CycleDate = now }));
            // Cycles are counted per year the same way; GetCyclesByBatteryId puts the current
            // cycle first, while GetCycles puts the year-old one first.
            Assert.AreEqual(1, cycles.GetAnnualCycleCountByBatteryId(1));
            Assert.AreEqual(now.Year, cycles.GetCyclesByBatteryId(1).First().CycleDate.Year);
            Assert.AreEqual(now.Year - 1, cycles.GetCycles().First().CycleDate.Year);
        }
    }
}
