using System.IO;
using com.selrorex.common.logging;
using Xunit;

namespace Tests.Common
{
    // Job L1: a logger configured by a log.properties file writes its records to rotating files.
    public class LoggingTests
    {
        [Fact]
        public void LoggerConfiguredByPropertiesWritesRotatingFiles()
        {
            string dir = TestDirs.New("log");
            string props = Path.Combine(dir, "log.properties");
            File.WriteAllLines(props, new[] {
                "handlers=com.selrorex.common.logging.ThreadFileHandler",
                "com.selrorex.common.logging.ThreadFileHandler.pattern=" + dir + "/log_%g.log",
                "com.selrorex.common.logging.ThreadFileHandler.limit=2000",
                "com.selrorex.common.logging.ThreadFileHandler.count=3",
                ".level=WARNING" });
            java.lang.System.getProperties().put("java.util.logging.config.file", props);
            Logger log = Logger.getLogger("LoggingTests", true);
            log.info("below the level");
            for (int i = 0; i < 60; i++) log.warning("LoggingTests", "run", "warning number " + i);
            log.severe("last record");
            LogManager.resetLogManager();

            string all = "";
            foreach (string f in Directory.GetFiles(dir, "log_*.log")) all += File.ReadAllText(f);
            Assert.True(File.Exists(Path.Combine(dir, "log_1.log")), "the file rotated");
            Assert.Contains("last record", all);
            Assert.DoesNotContain("below the level", all);
            Assert.True(new FileInfo(Path.Combine(dir, "log_0.log")).Length < 2000 + 200);
        }
    }

    internal static class TestDirs
    {
        public static string New(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "addin-tests", name + "-" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        // AssetTreeNodeBuilder keeps the node factory of the first application service it met (one per process in
        // Visual Studio); each fixture registers its own, so each forgets the one before.
        public static void ForgetNodeFactory()
        {
            typeof(com.selrorex.logidex.plugins.core.AssetTreeNodeBuilder).GetField("factory", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
        }
    }
}
