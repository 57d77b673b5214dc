using Database.Model;
using SQLite.Net;
using System;

namespace Database
{
    /// <summary>
    /// The concrete class which should be a singleton instance in the app that is used by all calling classes to perform database operations.
    /// </summary>
    public class SQLiteDatabaseHelper : SQLiteOpenHelper
    {
        /// <summary>
        /// Runs after the base constructor, which has already created or upgraded the database.
        /// </summary>
        public SQLiteDatabaseHelper()
        {
            //No logic in here as Base class' SQLiteOpenHelper relies on it being empty.
        }

        /// <summary>
        /// You only need to create your SQLite tables in this function.  The event is called automatically based on if the database 
        /// already exists.  If it doesn't exist, it calls this event, otherwise it delegates to the event OnUpgrade.
        /// </summary>
        /// <param name="db"></param>
        public override void OnCreate(SQLiteConnection db)
        {
            //IMPORTANT - Create the tables needed for the new database.
            db.CreateTable<Battery>();
            // All tables must exist before any lookup row is inserted below.
            db.CreateTable<BatteryBrand>();
            db.CreateTable<BatteryType>();
            db.CreateTable<Cycle>();
            db.CreateTable<CycleType>();
            db.CreateTable<DamageAssessmentType>();
            db.CreateTable<Location>();
            db.CreateTable<RCModel>();
            db.CreateTable<RCModelType>();
            db.CreateTable<RCModelUse>();
            db.CreateTable<Setting>();

            // Create lookup data.
            db.Insert(
                new BatteryType()
                {
                    Type = "LiPo",
                    VoltageRating = (decimal)3.7,
                    MaxCharge = (decimal)4.2,
                    MinCharge = (decimal)3.0
                });
            // Insert order sets auto-increment ids: LiPo 1, LiFe 2, NiMh 3; settings refer to id
            // 1.
            db.Insert(
                new BatteryType()
                {
                    Type = "LiFe",
                    VoltageRating = (decimal)3.3,
                    MaxCharge = (decimal)3.6,
                    MinCharge = (decimal)2.8
                });
            // Type is limited to 10 characters, which these names fit.
            db.Insert(
                new BatteryType()
                {
                    Type = "NiMh",
                    VoltageRating = (decimal)1.2,
                    MaxCharge = (decimal)1.5,
                    MinCharge = (decimal)0.9
                });

            // Ids 1 to 4 in this order; "Cycle.CycleTypeId" defaults to 1, Balance.
            db.Insert(new CycleType() { Type = "Balance" });
            db.Insert(new CycleType() { Type = "Storage" });
            db.Insert(new CycleType() { Type = "Discharge" });
            db.Insert(new CycleType() { Type = "Non Balance" });

            // Ids 1 to 3; "Model.ModelTypeId" defaults to 1, Airplane.
            db.Insert(new RCModelType() { Type = "Airplane" });
            db.Insert(new RCModelType() { Type = "Quadcopter" });
            db.Insert(new RCModelType() { Type = "Helicopter" });

            // Ids 1 to 3 in order of severity.
            db.Insert(new DamageAssessmentType() { Type = "None" });
            db.Insert(new DamageAssessmentType() { Type = "Moderate" });
            db.Insert(new DamageAssessmentType() { Type = "Severe" });

            // Create default settings for application.
            db.Insert(new Setting() { Key = "Battery.BatteryTypeId", Value = "1" });
            // Setting values are strings; numbers and booleans must be parsed by the reader.
            db.Insert(new Setting() { Key = "Battery.CellsInSeries", Value = "1" });
            db.Insert(new Setting() { Key = "Battery.PacksInParallel", Value = "1" });
            db.Insert(new Setting() { Key = "Battery.DisplayInactive", Value = "True" });
            db.Insert(new Setting() { Key = "Cycle.CycleTypeId", Value = "1" });
            db.Insert(new Setting() { Key = "Cycle.CycleRateCValue", Value = "1" });
            db.Insert(new Setting() { Key = "Model.ModelTypeId", Value = "1" });
            db.Insert(new Setting() { Key = "Model.DisplayInactive", Value = "True" });
        }

        /// <summary>
        /// IMPORTANT -  You want to "upgrade" in a linear method.  
        /// NOTE: You don't ever want to drop a table in this function as it would drop all data in that table.
        /// </summary>
        /// <param name="db"></param>
        /// <param name="newVersion"></param>
        /// <param name="oldVersion"></param>
        public override void OnUpgrade(SQLiteConnection db, int oldVersion, int newVersion)
        {
            // Called with oldVersion one below the new version, so each case should move the
            // schema up by exactly one step.
            switch (oldVersion)
            {
                //IMPORTANT -  You want to upgrade in a linear method as every time this is called, you upgrade to the next version,
                //becoming the currentVersion for the upgrade to the next version.
            }
        }
    }
}
