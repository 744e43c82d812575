/*
 * Abstract pttqx subclass whose concrete commands must each report their validity as an xfetk
 * value.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using iwfnt;
using jpzxp;
using ficql;
using kpwst;
using ogjgm;
using qeuzh;
using qkrgz;
using mdfyg;
using pzjug;
using rbexm;
using rbexs;
using sunay;
using sbylb;
using dureh;
using csjxi;
using szwfj;
using vhtxa;
using ysrso;
using yqoyt;
using voflg;

namespace ictql
{
internal abstract class ValidatedCommand : pttqx
	{
	public abstract xfetk GetCommandValidity();

	/// <summary>
	/// Both arguments go unchanged to the pttqx base constructor, and no state of its own is added.
	/// </summary>
	public ValidatedCommand(psftl p0, dkajx p1)
		: base(p0, p1)
		{
		}
	}
}
