// The command-line reference-model publisher: its arguments go to DRMClientHelper.main, which prints its usage when one is missing.
using com.selrorex.@internal.automation;

namespace PublishModel
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            DRMClientHelper.main(args);
        }
    }
}
