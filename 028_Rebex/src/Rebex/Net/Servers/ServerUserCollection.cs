using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Rebex.Net.Servers.Core;

namespace Rebex.Net.Servers
{
	/// <summary>
	/// Collection of <see cref="ServerUser"/> objects that is used by server component.
	/// </summary>
	public class ServerUserCollection : UserCollection<ServerUser>
	{
		internal ServerUserCollection(System.Collections.Generic.IDictionary<string, ServerUser> users)
			: base(users)
		{
		}

		/// <summary>
		/// Server users are stored as given, with no conversion.
		/// </summary>
		internal override ServerUser lvoji (ServerUser user)
		{
			return user;
		}

		/// <summary>
		/// Creates user by the parameters, adds new user to the collection and returns it.
		/// </summary>
		/// <param name="userName">
		/// The user name.
		/// </param>
		/// <param name="password">
		/// The user's password. Leave <b>null</b> reference for no password.
		/// </param>
		/// <returns>
		/// Newly added user.
		/// </returns>
		public ServerUser Add(string userName, string password)
		{
			// A null password creates a user without a password.
			ServerUser serverUser = new ServerUser(userName, password);
			// The user is built before it is added, so it is returned only when the base Add does
			// not throw.
			this.Add(serverUser);
			return serverUser;
		}
	}
}
