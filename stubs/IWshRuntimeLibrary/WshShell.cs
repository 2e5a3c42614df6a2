// Stand-in for Windows Script Host's COM class WshShell, which does not exist outside Windows.
// Its shortcut is written as a small text file that holds what the program set on it.
using System.IO;

namespace IWshRuntimeLibrary
{
    public class WshShell
    {
        public object CreateShortcut(string PathLink)
        {
            return new WshShortcut(PathLink);
        }
    }

    public class WshShortcut : IWshShortcut
    {
        private readonly string fullName;

        public WshShortcut(string PathLink)
        {
            fullName = PathLink;
        }

        public string FullName { get { return fullName; } }
        public string Description { get; set; }
        public string IconLocation { get; set; }
        public string TargetPath { get; set; }
        public string WorkingDirectory { get; set; }

        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(fullName));
            File.WriteAllText(fullName, "TargetPath=" + TargetPath + "\nWorkingDirectory=" + WorkingDirectory +
                "\nIconLocation=" + IconLocation + "\nDescription=" + Description + "\n");
        }
    }
}
