/*
 * qpabl takes a username and a password and returns a Task<bool>.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security;
using System.Threading.Tasks;

namespace rumfr
{
	internal delegate Task<bool> qpabl(string username, string password);
}
