/*
 * Empty base class with no columns; BatteryType derives from it.
 */
using SQLite.Net.Attributes;

namespace Database.Model
{
    public class BaseModel
    {
    }
}
