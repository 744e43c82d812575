/*
 * Deflate and Directory share the value 20, and CurrentVersion equals Zip64, so looking up a name
 * from a value is ambiguous.
 */
namespace Rebex.IO.Compression
{
	internal enum SpecificationVersion : ushort
	{
		Default = 10,
		VolumeLabel = 11,
		Deflate = 20,
		Directory = 20,
		EnhancedDeflate = 21,
		PkwareDclImplode = 25,
		PatchDataSet = 27,
		Zip64 = 45,
		CentralDirEncryption = 62,

		CurrentVersion = Zip64,
	}
}
