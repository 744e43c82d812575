/*
 * Disposable; odoyv creates a jndbj, and tkfvw turns an iopud<jndbj> plus bytes into an
 * iopud<mrbmc>.
 */
namespace ipksn
{
	internal interface lbwia : System.IDisposable
	{
		jndbj odoyv(ssczu p0, innde p1, jgity p2);
		iopud<mrbmc> tkfvw(iopud<jndbj> p0, fouyj<byte> p1, helbs p2);
	}
}
