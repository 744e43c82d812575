/*
 * Supplies fixed build metadata as a configuration object.
 */
namespace FileTransfer
{
    internal static class BuildData
    {
        public static BuildConfiguration GetBuildConfiguration()
        {
            // Each call builds a new instance from literal values; nothing is read at runtime.
            return new BuildConfiguration(
                Product.FileTransfer, "FileTransfer", 9797,
                "8.0.9797", ".NET 6", Distribution.Standard);
        }
    }
}
