/*
 * Runs HostWindow on its own STA thread, optionally with a script of command ids, waits up to
 * three minutes for it to close, and checks that no exception escaped and the add-in loaded. The
 * first test clears the log-file registry value and the saved connections file, then checks that
 * the Explorer opened at start, that each listed window has the expected type after the commands,
 * and that shutdown wrote the file. The second captures Console output to find the cancel messages
 * of two dialogs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using com.selrorex.VSAddIn.Utility;
using Host;
using Microsoft.Win32;
using Xunit;

namespace Tests.Host
{
    // Jobs A1-A3 and the add-in's windows: the host stand-in loads Connect, as Visual Studio does.
    public class HostTests
    {
        static readonly string Explorer = "61212654-783a-44f9-99e2-bc2fa6a4e783";

        // Runs the host on its own STA thread; `shown` runs on the UI thread once the add-in is loaded.
        internal static HostWindow RunHost(string dir, int[] script, Action<HostWindow> shown)
        {
            HostWindow host = null;
            Exception error = null;
            Tests.Common.TestDirs.ForgetNodeFactory();
            Thread ui = new Thread(() =>
            {
                try
                {
                    host = new HostWindow(dir, null, script);
                    // The callback is posted from Shown, so it runs on the UI thread after the
                    // form is shown; its exception is kept in error, and Close in finally ends
                    // Application.Run so the thread can finish.
                    if (shown != null) host.Shown += (s, e) => host.BeginInvoke(new Action(() => { try { shown(host); } catch (Exception e) { error = e; } finally { host.Close(); } }));
                    Application.Run(host);
                }
                catch (Exception e) { error = e; }
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            // A host that never closes fails here, and the thread is not stopped.
            Assert.True(ui.Join(TimeSpan.FromMinutes(3)), "the host closed");
            Assert.Null(error);
            Assert.True(host.Loaded, "the add-in loaded");
            return host;
        }

        [Fact]
        public void ExplorerOpensOnFirstStartMenusOpenWindowsShutdownSavesConnections()
        {
            using (RegistryKey options = Registry.LocalMachine.CreateSubKey(RegistryConstants.LogidexOptionsRegKey))
                options.DeleteValue(RegistryConstants.LogFileName, false);
            string connections = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VS_DOT_NET_PlugIn.xml");
            File.Delete(connections);
            bool explorerAtStart = false;
            Dictionary<Guid, string> windows = new Dictionary<Guid, string>();

            RunHost(Tests.Common.TestDirs.New("host"), null, host =>
            {
                explorerAtStart = host.Package.Controller.Frames.ContainsKey(new Guid(Explorer));
                foreach (int id in new[] { 256, 257, 258, 259 }) host.Run(id);
                foreach (KeyValuePair<Guid, Frame> frame in host.Package.Controller.Frames)
                    windows[frame.Key] = frame.Value.WindowObject == null ? null : frame.Value.WindowObject.GetType().Name;
            });

            Assert.True(explorerAtStart, "the Explorer opened by itself");
            // Each listed window's first string must equal the type name recorded for its frame,
            // or null when that frame never opened.
            foreach (KeyValuePair<Guid, string[]> window in Controller.Windows)
                Assert.Equal(window.Value[0], windows.ContainsKey(window.Key) ? windows[window.Key] : null);
            Assert.Null(RegistryConstants.getNeedToShowWindows());
            Assert.True(File.Exists(connections), "shutdown saved the connections");
        }

        [Fact]
        public void SearchDialogAndCaptureWizardOpen()
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            // No callback is given, so nothing here closes the window; the run relies on the host
            // ending by itself after its script, and Console is restored even if it throws.
            try { RunHost(Tests.Common.TestDirs.New("dialogs"), new[] { 261, 272 }, null); }
            finally { Console.SetOut(console); }
            string log = output.ToString();
            Assert.Contains("Cancelled dialog com.selrorex.VSAddIn.AssetUserAddIn.Dialogs.AssetSearchDialog", log);
            Assert.Contains("Cancelled dialog com.selrorex.VSAddIn.AssetUserAddIn.Wizards.AssetCaptureWizard", log);
        }
    }
}
