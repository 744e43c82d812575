/*
 * Host system identifiers stored in one byte, numbered 0 through 19 with no gaps.
 */
namespace Rebex.IO.Compression
{
	internal enum VersionMadeBy : byte
	{
		MsDosOs2 = 0,
		Amiga = 1,
		OpenVms = 2,
		Unix = 3,
		VmCms = 4,
		AtariSt = 5,
		Os2Hpfs = 6,
		Macintosh = 7,
		ZSystem = 8,
		Cpm = 9,
		WindowsNtfs = 10,
		Mvs = 11,
		Vse = 12,
		AcornRisc = 13,
		Vfat = 14,
		AlternateMVS = 15,
		Beos = 16,
		Tandem = 17,
		Os400 = 18,
		Osx = 19
	}
}
