/*
 * Abstract ibpux subtype whose lkigu override returns the Kind each subclass supplies.
 */
using Rebex.Mail;
namespace msvcr;

internal abstract class dmrex : ibpux
{
	public abstract ruhbe Kind { get; }

	public dmrex(odnji settings, lcokp syncContext)
		: base(settings, syncContext)
	{
	}

	public override ruhbe lkigu()
	{
		return Kind;
	}
}
