/*
 * Sets the contract for a file handle that is closed with a success flag and can be given nlsqz
 * item information.
 */
namespace swhhl {
	using Rebex.Security.Authentication;
	using Rebex.Security.Certificates;
	using Rebex.Security.Cryptography;

	internal interface IFileHandle {
		void Close(bool success);
		void SetItemInfo(nlsqz info);
	}
}
