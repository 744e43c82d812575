using Rebex;
using Rebex.Mail;
using ProductAssembly = Rebex.LibraryId;

namespace MsgInternal
{
    /// <summary>
    /// Contains information about the library.
    /// </summary>
    internal static class LibraryInfo
    {
        
/// <summary>
/// Returns information about the library.
/// </summary>
public static przdo.yanmq GetProductInfo()
{
// The build number 9820 matches the last part of the version string, so both change together.
return new przdo.yanmq(
(przdo.uotis)ProductAssembly.Msg,
"Msg",
9820,
"8.0.9820",
".NET 11",
(przdo.gmpnf)1); } // the evaluation kind, as the other products' descriptors (ZipProductInfo)
    }
}
