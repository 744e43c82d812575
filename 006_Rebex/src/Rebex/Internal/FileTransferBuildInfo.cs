/*
 * Returns a fixed build description for the file-transfer component, creating a new BuildInfo on
 * each call from constant values.
 */
namespace Rebex.Internal
{
    internal static class FileTransferBuildInfo
    {
        public static global::Rebex.Internal.BuildInfo GetBuildInfo()
        {
            // String.Intern hands back the runtime's pooled instance of each literal string.
            return new global::Rebex.Internal.BuildInfo(
                product: global::Rebex.Internal.ProductCode.FileTransfer
                , name: global::System.String.Intern("FileTransfer")
                , build: 9083
                , version: global::System.String.Intern("7.0.9083")
                , platform: global::System.String.Intern(".NET Standard 2.0")
                , kind: global::Rebex.Internal.ReleaseKind.Release
            );
        }
    }
}
