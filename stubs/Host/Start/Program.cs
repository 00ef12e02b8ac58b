// Host stand-in (Visual Studio is not rebuilt): start program. Usage: Start.exe [out-folder] [solution.sln] [id,id,...]
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Host
{
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            string sln = args.FirstOrDefault(a => a.EndsWith(".sln", StringComparison.OrdinalIgnoreCase));
            string ids = args.FirstOrDefault(a => Regex.IsMatch(a, "^[0-9]+(,[0-9]+)*$"));
            string outDir = Path.GetFullPath(args.FirstOrDefault(a => a != sln && a != ids) ?? "host-run");
            // HKLM lives under MONO_REGISTRY_PATH (by default system-wide): keep it in the output folder unless set.
            if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Directory.CreateDirectory(Path.Combine(outDir, "registry")).FullName);
            Application.EnableVisualStyles();
            using (HostWindow window = new HostWindow(outDir, sln, ids?.Split(',').Select(int.Parse).ToArray()))
            {
                Application.Run(window);
                return window.Loaded ? 0 : 2;
            }
        }
    }
}
