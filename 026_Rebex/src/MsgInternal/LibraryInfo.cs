using Rebex;
using Rebex.Mail;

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
public static ProductInfo GetProductInfo()
{
// The build number 9820 matches the last part of the version string, so both change together.
return new ProductInfo(
ProductAssembly.Msg,
"Msg",
9820,
"8.0.9820",
".NET 11",
DefaultLicense.Evaluation); }
    }
}
