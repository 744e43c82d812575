/*
 * Holds ServerUser items in a caller-supplied dictionary. kaaig returns each user unchanged, and
 * AddUser constructs a user from a name and password, then adds it.
 */
using System.Collections.Generic;

namespace grcdc;

public class UserCollection : tmsqg<ServerUser>
{
	internal UserCollection(IDictionary<string, ServerUser> users)
		: base(users)
	{
	}

	internal override ServerUser kaaig(ServerUser user)
	{
		return user;
	}

	public ServerUser AddUser(string userName, string password)
	{
		ServerUser user = new ServerUser(userName, password);
		Add(user);
		return user;
	}
}
