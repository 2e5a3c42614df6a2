/*
 * Holds one process-wide database source string, which starts out empty.
 */
namespace SimpleGarden
{
     static class Globals
    {
        public static string glbDatabaseSource = "";
    }
}
