/*
 * Mutable shell settings whose optional values can be layered over another section through Merge.
 */
using System.Diagnostics;
using Rebex.SftpServer.Terminal;

namespace bovsh;

public class ShellSection
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private bool enabled;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private ShellType? type;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string outputEncoding;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string inputEncoding;

	public bool Enabled
	{
		get
		{
			return enabled;
		}
		set
		{
			enabled = value;
		}
	}

	public ShellType? Type
	{
		get
		{
			return type;
		}
		set
		{
			type = value;
		}
	}

	public string OutputEncoding
	{
		get
		{
			return outputEncoding;
		}
		set
		{
			outputEncoding = value;
		}
	}

	public string InputEncoding
	{
		get
		{
			return inputEncoding;
		}
		set
		{
			inputEncoding = value;
		}
	}

	/// <summary>
	/// Builds a new section taking Type and each encoding from this instance when set and otherwise
	/// from fallback; for example, a null Type here with fallback Type None gives None. Enabled is
	/// not carried over, so the result keeps false. Fallback is read only where a value is missing,
	/// so a null fallback throws NullReferenceException only in that case.
	/// </summary>
	public ShellSection Merge(ShellSection fallback)
	{
		ShellSection obj = new ShellSection();
		ShellType? shellType = Type;
		obj.Type = ((!shellType.HasValue) ? fallback.Type : shellType);
		obj.OutputEncoding = outputEncoding ?? fallback.OutputEncoding;
		obj.InputEncoding = inputEncoding ?? fallback.InputEncoding;
		return obj;
	}
}
