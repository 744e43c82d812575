/*
 * Opens files or streams by path, mode and access, and resolves the effective mode.
 */
namespace bovsh
{
	internal interface IFileOpener
	{
		cheoo OpenFile(string path, eljof mode, uhrlr access);

		adnqd OpenStream(string path, eljof mode, uhrlr access);

		eljof ResolveMode(string path, eljof mode, uhrlr access);
	}
}
