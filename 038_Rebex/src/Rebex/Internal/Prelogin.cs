using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using Rebex.Networking;
using Rebex.Net;

#nullable enable
#pragma warning disable 0168, 0169, 0458, 0219, 1591, 8602, 8603, 8618, 8629
namespace Rebex.Internal
{
	static class AssemblyVersionInfo
	{
		public static ProductInfo GetProductInfo()
		{
			return new ProductInfo(ProductEdition.plolz,"Common", 9048, "7.0.9048", ".NET 7.0",PlatformKind.jgfvb);
		}
	}
}


//
// Compatibility methods
//
#if !NETSTANDARD1_3
namespace Rebex.Internal
{
	static class CertificateCompat
	{
		// X509KeyStorageFlags.EphemeralKeySet is not supported on .NET Framework
		// https://github.com/dotnet/wcf/issues/2864
		public static X509Certificate2 CreateCertificate(byte[] rawData)
		{
			return new X509Certificate2(rawData);
		}

		// X509KeyStorageFlags.EphemeralKeySet is not supported on .NET Framework
		// https://github.com/dotnet/wcf/issues/2864
		public static X509Certificate2 CreateCertificateWithKey(byte[] rawData, string password, X509KeyStorageFlags keyStorageFlags)
		{
			return new X509Certificate2(rawData, password, keyStorageFlags);
		}

		public static X509Certificate2Collection ImportCollection(byte[] rawData, string password, X509KeyStorageFlags keyStorageFlags)
		{
			var collection = new X509Certificate2Collection();
			collection.Import(rawData, password, keyStorageFlags);
			return collection;
		}
	}
}
#endif 
