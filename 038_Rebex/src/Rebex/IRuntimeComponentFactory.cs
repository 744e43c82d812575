/*
 * Declares a factory that builds sources and targets by name and resolves options by name. Each of
 * its three calls takes the same trio of name, options and context.
 */
using Rebex.IO.Compression;
using Rebex.IO.FileSystem;
using Rebex.Net;

namespace Rebex;

internal interface IRuntimeComponentFactory
{
    MontageSource CreateSource(string name, MontageOptions options, MontageContext context);
    MontageTarget CreateTarget(string name, MontageOptions options, MontageContext context);
    MontageOptions ResolveOptions(string name, MontageOptions options, MontageContext context);
}
