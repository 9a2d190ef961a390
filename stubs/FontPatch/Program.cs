// Stand-in for the font-patch installer (Fonts\字体补丁.exe). The real installer adds the
// fonts that YJK's drawings use; this stand-in installs nothing. It says what it is and notes
// the run in 字体补丁.log beside itself.
using System;
using System.IO;
using System.Reflection;

namespace FontPatch
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string strInfo = "字体补丁: font-patch installer stand-in; no fonts are installed.";
            Console.WriteLine(strInfo);
            string strLog = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "字体补丁.log");
            File.AppendAllText(strLog, DateTime.Now.ToString("s") + " " + strInfo + Environment.NewLine);
            return 0;
        }
    }
}
