// Replacement for the SQLite.Net-PCL package (not served by any registry): the platform that
// SQLiteConnection is opened with. Mono.Data.Sqlite does the native work, so it carries nothing.
namespace SQLite.Net.Interop
{
    /// <summary>
    /// The platform a connection runs on.
    /// </summary>
    public interface ISQLitePlatform
    {
    }
}

namespace SQLite.Net.Platform.Win32
{
    using SQLite.Net.Interop;

    /// <summary>
    /// The one platform the program opens its connections with.
    /// </summary>
    public class SQLitePlatformWin32 : ISQLitePlatform
    {
    }
}
