/*
 * Numbering starts at Proxy = 1, so no member has the value zero.
 */
namespace Rebex.Net
{
	internal enum XHM
	{
		Proxy = 1,
		Pass,
		Quit,
		Cwd,
		Xcup,
		Pwd,
		Xpwd,
		List,
		Epsv,
		Abor,
		Rest,
		Mkd
	}
}
