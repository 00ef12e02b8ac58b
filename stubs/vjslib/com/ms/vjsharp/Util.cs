// Stand-in for the J# runtime (vjslib): com.ms.vjsharp.util.Utilities, called where a J# main returns.
namespace com.ms.vjsharp.util
{
    public static class Utilities
    {
        // Flushes what the program wrote to System.out and System.err.
        public static void cleanupAfterMainReturns()
        {
            java.lang.System.@out.flush();
            java.lang.System.err.flush();
        }
    }
}
