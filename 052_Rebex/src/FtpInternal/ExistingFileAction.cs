/*
 * Uses the same names and values, 0 to 4, as the public FtpActionOnExistingFiles.
 */
namespace FtpInternal
{
	enum ExistingFileAction {
		ThrowException = 0x00,
		SkipAll = 0x01,
		OverwriteAll = 0x02,
		OverwriteOlder = 0x03,
		OverwriteDifferentSize = 0x04
	}
}
