/*
 * Supplies fixed product details: GetProductInfo builds them from constants and keeps no shared
 * state.
 */
using System.Diagnostics.CodeAnalysis;
using System.IO.Compression;
using System.Net.Mime;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security.Authentication.ExtendedProtection;

namespace pghaz
{
    internal static class ComponentBuildInfo
    {
        public static bcngg GetProductInfo()
        {
            // Each call creates a new instance from the same constant arguments.
            return new bcngg(kfnwp.RebexAssemblies, "FileTransfer", 9448, "7.0.9448", ".NET 7", zbxyk.vyocj);
        }
    }
}
