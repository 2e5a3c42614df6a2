using System;
using System.Data.SQLite;

namespace SimpleGarden
{
    /// <summary>
    /// Where the program and its data live, and the one connection that every screen uses.
    /// </summary>
    public static class DataBase
    {
        /// <summary>
        /// The program's folder; its Data folder is copied into DataPath on the first start.
        /// </summary>
        public static string path = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');

        /// <summary>
        /// The user's data folder: the live database, its backups and the help file.
        /// </summary>
        public static string DataPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\SimpleGarden";

        public static string ConnectionString = "Data Source=" + DataPath + "\\SimpleGardenDB.db";

        /// <summary>
        /// Opened by frmMenu_Load.
        /// </summary>
        public static SQLiteConnection con;
    }
}
