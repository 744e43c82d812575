/*
 * Members run from None at zero upward in declaration order.
 */
namespace Rebex.Net
{
	internal enum HHM
	{
		None,
		Proxy,
		Noop,
		Pass,
		Quit,
		Cwd,
		Xcup,
		Pwd,
		Xpwd,
		List,
		Epsv,
		Abor,
		Rest
	}
}
