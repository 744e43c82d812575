using System.Collections.Generic;

namespace Rebex.Net.Servers
{
	/// <summary>
	/// Contains a collection of <see cref="SftpUser" />.
	/// </summary>
	public class SftpUserCollection : UserCollectionBase<SftpUser>
	{
		internal SftpUserCollection(IDictionary<string, SftpUser> users)
			: base(users)
		{
		}

		/// <summary>
		/// Every user counts as its own master in this collection.
		/// </summary>
		internal override SftpUser GetMaster(SftpUser user)
		{
			return user;
		}
		/// <summary>
		/// Creates a new <see cref="SftpUser" /> instance and adds it into the collection.
		/// </summary>
		/// <param name="userName">The user name.</param>
		/// <param name="password">The password.</param>
		public SftpUser AddNewUser(string userName, string password)
		{
			// The user is built and hashed first, so a null name throws before anything is added.
			SftpUser user = new SftpUser(userName, password);
			Add(user);
			return user;
		}
	}
}
