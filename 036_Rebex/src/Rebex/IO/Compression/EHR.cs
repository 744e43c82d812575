/*
 * Byte-sized list of named stages, from reading input and seeking archive records to writing end
 * records and adding or deleting entries.
 */
namespace Rebex.IO.Compression
{
	internal enum EHR : byte
	{
		Input,
		Command,
		EndOfVolume,
		Zip64EndOfCentralSeek,
		CentralSeek,
		EndOfCentralSeek,
		Crc32,
		ShortZip,
		BeginOfCentralSeek,
		BeginOfArchiveUpdates,
		EndOfArchiveUpdates,
		DataDescriptor,
		WriteEndOfCentral,
		WriteEndOfCentralUpdate,
		WriteEndOfCentralUpdateZip64,
		AddFileName,
		AddFileNameError,
		DeleteZipEntry,
		DeleteZipEntryError,
		AddZipEntry,
	}
}
