/*
 * ZIP version-needed values, major times ten plus minor, so 20 means 2.0.
 */
namespace Rebex.Zip
{
	internal enum ZipVersion : ushort
	{
		Default = 10,
		VolumeLabel = 11,
		Deflate = 20,
		/// <summary>
		/// Shares 20 with Deflate.
		/// </summary>
		Directory = 20,
		EnhancedDeflate = 21,
		PkwareDclImplode = 25,
		PatchDataSet = 27,
		Zip64 = 45,
		CentralDirEncryption = 62,
		/// <summary>
		/// Equals Zip64, 45.
		/// </summary>
		CurrentVersion = Zip64
	}
}
