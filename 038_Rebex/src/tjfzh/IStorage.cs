// ReSharper disable once CheckNamespace
namespace tjfzh
{
	/// <summary>
	/// Named storage with files, directories, entries, per-name sgqlc info, rename, copy and rudvb
	/// statistics.
	/// </summary>
	internal interface IStorage
	{
		IStorageEntry CreateEntry(string name, string category);

		/// <summary>
		/// StorageFileMode picks create or open behavior and StorageAccess the rights; ReadWrite
		/// (3) equals Read | Write.
		/// </summary>
		IStorageFile OpenFile(string name, StorageFileMode mode, StorageAccess access);

		void DeleteFile(string name);

		void CreateDirectory(string name);

		void DeleteDirectory(string name);

		sgqlc GetInfo(string name);

		void SetInfo(string name, sgqlc info);
		void Rename(string oldName, string newName);
		void Copy(string sourceName, string targetName);

		rudvb GetStatistics();
	}
}
