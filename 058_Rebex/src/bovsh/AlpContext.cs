using System;
using System.Diagnostics;

namespace bovsh;

/// <summary>
/// Wraps a required value; construction fails on null so Alp is never null.
/// </summary>
public class AlpContext
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly jmzjr alp;

	public jmzjr Alp => alp;

	public AlpContext(jmzjr alp)
	{
		this.alp = alp ?? throw new ArgumentNullException("alp");
	}
}
