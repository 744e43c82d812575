/*
 * Four fixed support states, with Unknown and NotSupported kept apart from No.
 */
namespace FileSystemModel
{
	internal enum SupportState
	{
		No = 0,
		Yes = 1,
		Unknown = 2,
		NotSupported = 3
	}
}
