/*
 * Builds a fixed assembly description for the FileTransfer component from constant values.
 */
using Rebex;

namespace Rebex.FileTransfer
{
    internal static class OdProducto
    {
        /// <summary>
        /// Each call constructs a new AssemblyInfo from the same constant arguments.
        /// </summary>
        public static AssemblyInfo GetAssemblyInfo()
            => new AssemblyInfo(
                ComponenteRebex.FileTransfer,
                "FileTransfer",
                8865,
                "7.0.8865",
                ".NET 6.0",
                BuildFlavor.Eval
            );
    }
}
