/*
 * Holds the FTP enabled flag and its bindings; the parameterless constructor leaves the section
 * disabled with an empty, non-null bindings array, while the other constructor stores whatever
 * array it is given.
 */
using System;
using System.Diagnostics;

namespace bovsh;

public class FtpSection
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly bool enabled;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly FtpBindingSection[] bindings = Array.Empty<FtpBindingSection>();

	public FtpBindingSection[] Bindings => bindings;

	public bool Enabled => enabled;

	public FtpSection()
	{
	}

	public FtpSection(FtpBindingSection[] bindings, bool enabled)
	{
		this.bindings = bindings;
		this.enabled = enabled;
	}
}
