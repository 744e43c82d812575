using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using Rebex.Net;
namespace Rebex.Licensing
{
	/// <summary>
	/// Each call returns a new key; build number 9797 matches the last part of the version text.
	/// </summary>
	internal static class BuildLicense{public static Rebex.Licensing.LicenseKey CreateLicenseKey(){return(new Rebex.Licensing.LicenseKey(Rebex.Licensing.ProductType.FileTransfer,"FileTransfer",9797,"8.0.9797",".NET Framework 3.5 SP1",Rebex.Licensing.ProductFlags.Development));}}
}
