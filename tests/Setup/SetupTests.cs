/*
 * Runs the add-in's two installers against the machine's real HKLM registry and the connections
 * file in the test base directory, then checks what they wrote. Each test runs inside
 * KeepingAddInState, which saves three registry values and the connections file first and restores
 * them after, also deleting the whole IDE 7.1 key. K1 installs, checks the package, add-in and
 * tool-window registrations, then uninstalls and checks they are gone. K2 writes a user
 * connection, runs the predefined-connections installer with its protected after-install step, and
 * checks that the merged file holds both entries.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Xml;
using com.selrorex.external.library;
using com.selrorex.logidex.plugins.core;
using com.selrorex.logidex.plugins.core.impl;
using com.selrorex.VSAddIn.AssetUserAddIn.Services;
using com.selrorex.VSAddIn.AssetUserAddIn.Setup;
using com.selrorex.VSAddIn.AssetUserAddInInterop;
using com.selrorex.VSAddIn.Utility;
using Microsoft.Win32;
using Xunit;

namespace Tests.Setup
{
    // Jobs K1 and K2: the add-in's installers, called as the setup program calls them.
    public class SetupTests
    {
        const string Studio = @"SOFTWARE\Microsoft\VisualStudio\7.1";
        /// <summary>
        /// This is the same file name App uses in its temp directory, but here it is the shared
        /// copy in the base directory.
        /// </summary>
        static readonly string Connections = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VS_DOT_NET_PlugIn.xml");

        // The installers write the add-in's registry values and connections file, which the host tests share: put them back.
        static void KeepingAddInState(Action install)
        {
            // Each entry is key path, value name, and a slot for the saved value. The slot stays
            // null if the value was absent.
            string[][] kept = { new[] { RegistryConstants.LogidexOptionsRegKey, RegistryConstants.LogFileName, null },
                new[] { RegistryConstants.LogidexOptionsRegKey, RegistryConstants.NeedToShowWindows, null },
                new[] { RegistryConstants.LogidexRegKey, RegistryConstants.ExtensionsPath, null } };
            foreach (string[] value in kept)
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(value[0])) value[2] = (string)key.GetValue(value[1]);
            string connections = File.Exists(Connections) ? File.ReadAllText(Connections) : null;
            try { install(); }
            finally
            {
                // Deletes the whole IDE key, including what the test seeded. The false argument
                // means no exception if it is already gone.
                Registry.LocalMachine.DeleteSubKeyTree(Studio, false);
                foreach (string[] value in kept)
                    using (RegistryKey key = Registry.LocalMachine.CreateSubKey(value[0]))
                        if (value[2] == null) key.DeleteValue(value[1], false); else key.SetValue(value[1], value[2]);
                // A file that did not exist before is deleted; otherwise its earlier text is
                // restored.
                if (connections == null) File.Delete(Connections); else File.WriteAllText(Connections, connections);
            }
        }

        [Fact]
        public void K1_InstallRegistersAddInPackageAndWindowsUninstallRemovesThem() => KeepingAddInState(() =>
        {
            // An installed Visual Studio 7.1 whose "devenv /setup" is a program that ends at once.
            using (RegistryKey vs = Registry.LocalMachine.CreateSubKey(Studio + @"\Setup\VS"))
                vs.SetValue("EnvironmentPath", "/bin/true");
            InstallerAction installer = new InstallerAction();
            // An empty state table is passed, as a fresh install would have.
            installer.Install(new Hashtable());
            using (RegistryKey studio = Registry.LocalMachine.OpenSubKey(Studio))
            {
                Assert.Equal("#112", studio.OpenSubKey(@"AddIns\AddInInterop.Connect").GetValue("AboutBoxDetails"));
                Assert.Equal("LogidexPackageUI.dll", studio.OpenSubKey(@"Packages\{AF25C556-F6E0-4405-B825-80AF64397DED}\SatelliteDll").GetValue("DllName"));
                Assert.Equal("Logidex Explorer", studio.OpenSubKey(@"ToolWindows\{61212654-783A-44F9-99E2-BC2FA6A4E783}").GetValue("Name"));
            }
            // Install also records an extensions path, which Uninstall must remove.
            Assert.NotNull(RegistryConstants.getExtensionsPath());

            installer.Uninstall(null);
            using (RegistryKey studio = Registry.LocalMachine.OpenSubKey(Studio))
            {
                // The AddIns key itself outlives uninstall, since only its value is checked, so
                // OpenSubKey must not return null here.
                Assert.Null(studio.OpenSubKey(@"AddIns\AddInInterop.Connect").GetValue("AboutBoxDetails"));
                Assert.Null(studio.OpenSubKey(@"Packages\{AF25C556-F6E0-4405-B825-80AF64397DED}"));
                Assert.Null(studio.OpenSubKey(@"ToolWindows\{61212654-783A-44F9-99E2-BC2FA6A4E783}"));
            }
            Assert.Null(RegistryConstants.getExtensionsPath());
        });

        [Fact]
        public void K2_InstallMergesPredefinedConnectionIntoUsersFile() => KeepingAddInState(() =>
        {
            // The add-in's installer has written the log settings the add-in's services read.
            using (RegistryKey options = Registry.LocalMachine.CreateSubKey(RegistryConstants.LogidexOptionsRegKey))
                options.SetValue(RegistryConstants.LogFileName, Path.Combine(Tests.Common.TestDirs.New("setup"), "log.properties"));
            RegisterPreDefinedConnections installer = new RegisterPreDefinedConnections();
            try
            {
                // The user's own connection, saved as the add-in saves it.
                LibraryDispatcherImpl mine = new LibraryDispatcherImpl();
                mine.setConnectionName("My Connection");
                mine.setHost("example.org:8080");
                mine.setUser("bob");
                mine.setLibraryIdentifier(new LibraryIdentifier("", "Other Library"));
                mine.setLibraryProject(new LibraryProject("Mine"));
                org.jdom.Element root = new org.jdom.Element("connections");
                // saveToXML adds this connection under the root "connections" element, which the
                // assertions below expect.
                mine.saveToXML(root);
                java.io.FileOutputStream output = new java.io.FileOutputStream(Connections);
                new org.jdom.output.XMLOutputter().output(new org.jdom.Document(root), output);
                // The stream is closed so the file is complete before the installer reads it.
                output.close();

                // As the setup program (installutil) runs an installer: Install, then its AfterInstall step.
                Hashtable state = new Hashtable();
                installer.Install(state);
                // OnAfterInstall is protected on the base Installer type, so it is called through
                // reflection with the same state table Install filled.
                typeof(System.Configuration.Install.Installer).GetMethod("OnAfterInstall", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(installer, new object[] { state });
            }
            finally
            {
                // The services the installer registered go, as at the add-in's shutdown (other tests register their own).
                FrameworkObj.getInstance().UnRegisterPluginServices();
                // FrameworkObj is disposed after its services are unregistered, leaving no
                // instance for later tests.
                FrameworkObj.Dispose();
                // The tree-node factory is taken once per process from the services then registered: forget the add-in's.
                Tests.Common.TestDirs.ForgetNodeFactory();
            }

            XmlDocument merged = new XmlDocument();
            merged.Load(Connections);
            // The user's entry must survive the merge with its name and host unchanged.
            Assert.NotNull(merged.SelectSingleNode("/connections/connection[@conn_name='My Connection' and @host='example.org:8080']"));
            // The predefined entry is identified by its predefinedid attribute, which sets it
            // apart from user entries.
            Assert.NotNull(merged.SelectSingleNode("/connections/connection[@conn_name='Local Library' and @predefinedid='local-library']"));
        });
    }
}
