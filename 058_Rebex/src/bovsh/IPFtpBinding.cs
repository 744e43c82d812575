/*
 * Immutable FTP binding that covers several IP endpoints. It also carries a data port range, an
 * external IP address, a mode and certificates, and offers record-style value semantics over those
 * five fields. Equals, GetHashCode, ToString, Clone and Deconstruct all use the same field order,
 * starting with the data port range. Both array fields, endpoints and certificates, compare and
 * hash by reference under the default comparers. Bindings built from separate but identical arrays
 * are therefore unequal.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text;
using Rebex.SftpServer.Config;

using RuntimeConfig = Rebex.SftpServer.Config.RuntimeConfig;
using jrzbd = Rebex.Security.Certificates.Certificate;
using aadkx = DorviFen.Utils.PortRange;
namespace bovsh;

public class IPFtpBinding : IEquatable<IPFtpBinding>
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly aadkx dataPortRange;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly IPAddress externalIPAddress;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly IPEndPoint[] endpoints;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly RuntimeConfig.FtpMode mode;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly jrzbd[] certificates;

	/// <summary>
	/// Equals also requires matching contract types, so a subclass that overrides this is never
	/// equal to a base IPFtpBinding with the same field values.
	/// </summary>
	protected virtual Type EqualityContract => typeof(IPFtpBinding);

	public aadkx DataPortRange
	{
		get => dataPortRange;
		init => dataPortRange = value;
	}

	public IPAddress ExternalIPAddress
	{
		get => externalIPAddress;
		init => externalIPAddress = value;
	}

	public IPEndPoint[] Endpoints
	{
		get => endpoints;
		init => endpoints = value;
	}

	public RuntimeConfig.FtpMode Mode
	{
		get => mode;
		init => mode = value;
	}

	public jrzbd[] Certificates
	{
		get => certificates;
		init => certificates = value;
	}

	public IPFtpBinding(aadkx dataPortRange, IPAddress externalIPAddress, IPEndPoint[] endpoints, RuntimeConfig.FtpMode mode, jrzbd[] certificates)
	{
		this.dataPortRange = dataPortRange;
		this.externalIPAddress = externalIPAddress;
		this.endpoints = endpoints;
		this.mode = mode;
		this.certificates = certificates;
	}

	/// <summary>
	/// Yields IPFtpBinding { DataPortRange = ..., Certificates = ... }, with a trailing space added
	/// only when PrintMembers returns true.
	/// </summary>
	public override string ToString()
	{
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.Append("IPFtpBinding");
		stringBuilder.Append(" { ");
		if (PrintMembers(stringBuilder))
		{
			stringBuilder.Append(' ');
		}
		stringBuilder.Append('}');
		return stringBuilder.ToString();
	}

	protected virtual bool PrintMembers(StringBuilder builder)
	{
		// Guards the recursive printing of nested members by throwing
		// InsufficientExecutionStackException rather than overflowing the stack.
		RuntimeHelpers.EnsureSufficientExecutionStack();
		builder.Append("DataPortRange = ");
		builder.Append(DataPortRange);
		builder.Append(", ExternalIPAddress = ");
		builder.Append(ExternalIPAddress);
		builder.Append(", Endpoints = ");
		// Both arrays appended here print as their type names through the default ToString, not as
		// their elements.
		builder.Append(Endpoints);
		builder.Append(", Mode = ");
		builder.Append(Mode.ToString());
		builder.Append(", Certificates = ");
		builder.Append(Certificates);
		return true;
	}

	public static bool operator !=(IPFtpBinding left, IPFtpBinding right)
	{
		return !(left == right);
	}

	public static bool operator ==(IPFtpBinding left, IPFtpBinding right)
	{
		// Two references to the same object, or two nulls, are equal without calling Equals; a
		// null left operand against a non-null right one gives false.
		if ((object)left != right)
		{
			return (object)left != null && left.Equals(right);
		}
		return true;
	}

	public override int GetHashCode()
	{
		// Each step multiplies the running hash by -1521134295 and adds the next field's hash, so
		// swapping two field values generally changes the result.
		return ((((EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<aadkx>.Default.GetHashCode(dataPortRange)) * -1521134295 + EqualityComparer<IPAddress>.Default.GetHashCode(externalIPAddress)) * -1521134295 + EqualityComparer<IPEndPoint[]>.Default.GetHashCode(endpoints)) * -1521134295 + EqualityComparer<RuntimeConfig.FtpMode>.Default.GetHashCode(mode)) * -1521134295 + EqualityComparer<jrzbd[]>.Default.GetHashCode(certificates);
	}

	public override bool Equals(object obj)
	{
		return Equals(obj as IPFtpBinding);
	}

	public virtual bool Equals(IPFtpBinding other)
	{
		if ((object)this == other)
		{
			return true;
		}
		// Checks run in the same order as the hash, and evaluation stops at the first field whose
		// default comparer reports a difference.
		if ((object)other != null && EqualityContract == other.EqualityContract && EqualityComparer<aadkx>.Default.Equals(dataPortRange, other.dataPortRange) && EqualityComparer<IPAddress>.Default.Equals(externalIPAddress, other.externalIPAddress) && EqualityComparer<IPEndPoint[]>.Default.Equals(endpoints, other.endpoints) && EqualityComparer<RuntimeConfig.FtpMode>.Default.Equals(mode, other.mode))
		{
			return EqualityComparer<jrzbd[]>.Default.Equals(certificates, other.certificates);
		}
		return false;
	}

	/// <summary>
	/// Produces a shallow copy through the protected copy constructor, so the endpoints and
	/// certificates arrays are shared with the original.
	/// </summary>
	public virtual IPFtpBinding Clone()
	{
		return new IPFtpBinding(this);
	}

	protected IPFtpBinding(IPFtpBinding original)
	{
		dataPortRange = original.dataPortRange;
		externalIPAddress = original.externalIPAddress;
		endpoints = original.endpoints;
		mode = original.mode;
		certificates = original.certificates;
	}

	/// <summary>
	/// Supports positional deconstruction in constructor order: data port range, external address,
	/// endpoints, mode, certificates.
	/// </summary>
	public void Deconstruct(out aadkx dataPortRange, out IPAddress externalIPAddress, out IPEndPoint[] endpoints, out RuntimeConfig.FtpMode mode, out jrzbd[] certificates)
	{
		dataPortRange = DataPortRange;
		externalIPAddress = ExternalIPAddress;
		endpoints = Endpoints;
		mode = Mode;
		certificates = Certificates;
	}
}
