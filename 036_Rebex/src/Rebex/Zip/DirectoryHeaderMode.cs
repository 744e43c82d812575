/*
 * Three directory header modes: None, Central or Both.
 */
namespace Rebex.Zip
{
	internal enum DirectoryHeaderMode
	{
		None,
		Central,
		Both
	}
}
