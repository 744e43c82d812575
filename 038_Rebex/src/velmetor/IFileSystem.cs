/*
 * File system operations keyed by path strings. It covers entry lookup with a pattern, opening
 * files with a yoxvp mode and an AccessMode, directory creation and deletion, file deletion, get
 * and set of times, move, copy, and a GetInfo that returns jhwqq.
 */
namespace velmetor
{
	internal interface IFileSystem
	{
		IFileEntry GetEntry(string path, string pattern);

		ythwx OpenFile(string path, yoxvp mode, AccessMode access);

		void CreateDirectory(string path);

		void DeleteDirectory(string path);

		void DeleteFile(string path);

		jsqys GetTime(string path);

		void SetTime(string path, jsqys time);

		void Move(string path, string destination);

		void Copy(string path, string target);

		jhwqq GetInfo();
	}
}
