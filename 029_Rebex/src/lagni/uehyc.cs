using System.Threading.Tasks;

namespace lagni
{
	/// <summary>
	/// A password validation logic.
	/// </summary>
	/// <param name="username">User's name.</param>
	/// <param name="password">Password.</param>
	internal delegate Task<bool> uehyc(string username, string password);
}
