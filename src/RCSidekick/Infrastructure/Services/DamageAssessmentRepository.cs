/*
 * Reads and saves DamageAssessmentType rows. The list is ordered by Id, not by Type text as the
 * other type repositories order theirs. Lookups and saves follow the shared pattern: one
 * connection per call, with errors logged to the console.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RCSidekick.Infrastructure.Services
{
    using Database.Model;

    public class DamageAssessmentRepository : RCSidekickRepository
    {
        public DamageAssessmentRepository(Database.SQLiteDatabaseHelper databaseHelper)
            : base(databaseHelper)
        {
        }

        public List<DamageAssessmentType> GetDamageAssessments()
        {
            List<DamageAssessmentType> damageAssessments = new List<DamageAssessmentType>();
            try
            {
                using (SQLite.Net.SQLiteConnection db = dbHelper.GetWritableDatabase())
                {
                    // Id order follows the auto-increment key, so rows inserted earlier come
                    // first. A failed query returns the empty list.
                    damageAssessments = db.Table<DamageAssessmentType>().OrderBy(m => m.Id).ToList();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

            return damageAssessments;
        }

        public DamageAssessmentType GetDamageAssessmentById(int id)
        {
            // Kept only if the query throws. A missing id yields null.
            DamageAssessmentType model = new DamageAssessmentType();
            try
            {
                using (SQLite.Net.SQLiteConnection db = dbHelper.GetWritableDatabase())
                {
                    model = db.Table<DamageAssessmentType>().Where(m => m.Id == id).SingleOrDefault();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

            return model;
        }

        public int Save(DamageAssessmentType model)
        {
            int id = 0;
            try
            {
                using (SQLite.Net.SQLiteConnection db = dbHelper.GetWritableDatabase())
                {
                    // Id 0 inserts and any other Id updates. The result is 0 only after a caught
                    // exception.
                    if (model.Id == 0)
                    {
                        db.Insert(model);
                        id = model.Id;
                    }
                    else
                    {
                        db.Update(model);
                        id = model.Id;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

            return id;
        }
    }
}
