/*
 * An asynchronous delegate that takes a username and a password and returns a Task<bool>.
 */
using System.Threading.Tasks;

namespace egurq
{
	internal delegate Task<bool> axcud(string username, string password);
}
