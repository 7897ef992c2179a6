// Stand-in for the Windows Script Host object model (the COM library IWshRuntimeLibrary, wshom.ocx),
// which exists only on Windows. It offers just what 004's ShortcutManage calls: WshShellClass.CreateShortcut
// and a shortcut whose Save writes a plain text file in the .desktop style with its target, arguments,
// working folder, description and icon, at the path given (the ".lnk" name is kept).
using System.IO;
using System.Text;

namespace IWshRuntimeLibrary
{
    public class WshShellClass
    {
        public object CreateShortcut(string pathLink)
        {
            return new IWshShortcut_Class(pathLink);
        }
    }

    public class IWshShortcut_Class
    {
        public IWshShortcut_Class(string fullName)
        {
            FullName = fullName;
        }

        public string FullName { get; private set; }
        public string TargetPath { get; set; }
        public string Arguments { get; set; }
        public string WorkingDirectory { get; set; }
        public string Description { get; set; }
        public string IconLocation { get; set; }
        public int WindowStyle { get; set; }

        public void Save()
        {
            StringBuilder text = new StringBuilder();
            text.AppendLine("[Desktop Entry]");
            text.AppendLine("Type=Application");
            text.AppendLine("Name=" + Path.GetFileNameWithoutExtension(FullName));
            text.AppendLine("Exec=" + (TargetPath + " " + Arguments).Trim());
            text.AppendLine("Path=" + WorkingDirectory);
            text.AppendLine("Comment=" + Description);
            text.AppendLine("Icon=" + IconLocation);
            text.AppendLine("X-WindowStyle=" + WindowStyle);
            File.WriteAllText(FullName, text.ToString(), Encoding.UTF8);
        }
    }
}
