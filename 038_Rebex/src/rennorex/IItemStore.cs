/*
 * Declares a path-addressed store contract: open, create, delete, rename and link items, create or
 * delete containers, and read or write item and store information.
 */
using rennorex;

namespace rennorex {
	internal interface IItemStore
	{
		uqvyp OpenItem(string path, string mode);
		xismf CreateItem(string path, qbxib options, iuxpv access);
		void DeleteItem(string path);
		void CreateContainer(string path);
		void DeleteContainer(string path);
		qkvau GetItemInfo(string path);
		void SetItemInfo(string path, qkvau info);
		void RenameItem(string path, string newPath);
		void LinkItem(string path, string targetPath);
		cvqyd GetStoreInfo();
	}
}
