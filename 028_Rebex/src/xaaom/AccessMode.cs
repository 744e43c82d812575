/*
 * Two-valued access mode, passed to IExtendedFileSystem.SetAccessMode; Default is zero.
 */
namespace xaaom {
	internal enum AccessMode:int {
		Default = 0,
		Alternate = 1
	}
}
