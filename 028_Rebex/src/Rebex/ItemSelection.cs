/*
 * Item selection, valued 0 to 3: None, Files, Directories and All.
 */
namespace Rebex
{
	internal enum ItemSelection
	{
		None,
		Files,
		Directories,
		All
	}
}
