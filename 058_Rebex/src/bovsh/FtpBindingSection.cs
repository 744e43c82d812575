/*
 * Immutable FTP binding with record-style value semantics. The constructor or the init accessors
 * set five fields: endpoint, mode, certificates, data port range and an optional external address.
 * Equality, hashing, printing, cloning and deconstruction all walk those five fields. Fields are
 * compared with the default comparers, so the certificates array compares by reference. Two
 * sections holding equal but distinct certificate arrays are therefore unequal.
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
using zyexu = qdhhk.fywcz;
namespace bovsh;

public class FtpBindingSection : IEquatable<FtpBindingSection>
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly EndPoint endpoint;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly RuntimeConfig.FtpMode mode;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly jrzbd[] certificates;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly aadkx dataPortRange;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly zyexu? externalAddress;

	/// <summary>
	/// Equals succeeds only when both objects report the same contract type, so a derived class
	/// that overrides this never equals a plain FtpBindingSection with the same fields.
	/// </summary>
	protected virtual Type EqualityContract => typeof(FtpBindingSection);

	public EndPoint Endpoint
	{
		get => endpoint;
		init => endpoint = value;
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

	public aadkx DataPortRange
	{
		get => dataPortRange;
		init => dataPortRange = value;
	}

	public zyexu? ExternalAddress
	{
		get => externalAddress;
		init => externalAddress = value;
	}

	public FtpBindingSection(EndPoint endpoint, RuntimeConfig.FtpMode mode, jrzbd[] certificates, aadkx dataPortRange, zyexu? externalAddress = null)
	{
		this.endpoint = endpoint;
		this.mode = mode;
		this.certificates = certificates;
		this.dataPortRange = dataPortRange;
		this.externalAddress = externalAddress;
	}

	/// <summary>
	/// Produces text of the form FtpBindingSection { Endpoint = ..., ExternalAddress = ... }; the
	/// space before the closing brace is added only because PrintMembers reports that it wrote
	/// members.
	/// </summary>
	public override string ToString()
	{
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.Append("FtpBindingSection");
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
		// Throws InsufficientExecutionStackException if printing nested members recurses too
		// deeply, instead of overflowing the stack.
		RuntimeHelpers.EnsureSufficientExecutionStack();
		builder.Append("Endpoint = ");
		builder.Append(Endpoint);
		builder.Append(", Mode = ");
		builder.Append(Mode.ToString());
		builder.Append(", Certificates = ");
		// An array appends through its default ToString, which yields the array type name, not the
		// certificates it holds.
		builder.Append(Certificates);
		builder.Append(", DataPortRange = ");
		builder.Append(DataPortRange);
		builder.Append(", ExternalAddress = ");
		builder.Append(ExternalAddress.ToString());
		return true;
	}

	public static bool operator !=(FtpBindingSection left, FtpBindingSection right)
	{
		return !(left == right);
	}

	public static bool operator ==(FtpBindingSection left, FtpBindingSection right)
	{
		// Reference-equal operands, including two nulls, are equal; otherwise a null left side
		// gives false and a non-null one defers to the virtual Equals.
		if ((object)left != right)
		{
			return (object)left != null && left.Equals(right);
		}
		return true;
	}

	public override int GetHashCode()
	{
		// Starts from the contract type's hash, then for each field multiplies by -1521134295 and
		// adds that field's hash, so field order changes the result; for example a running value
		// of 1 and a field hash of 5 give -1521134290.
		return ((((EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<EndPoint>.Default.GetHashCode(endpoint)) * -1521134295 + EqualityComparer<RuntimeConfig.FtpMode>.Default.GetHashCode(mode)) * -1521134295 + EqualityComparer<jrzbd[]>.Default.GetHashCode(certificates)) * -1521134295 + EqualityComparer<aadkx>.Default.GetHashCode(dataPortRange)) * -1521134295 + EqualityComparer<zyexu?>.Default.GetHashCode(externalAddress);
	}

	public override bool Equals(object obj)
	{
		return Equals(obj as FtpBindingSection);
	}

	public virtual bool Equals(FtpBindingSection other)
	{
		if ((object)this == other)
		{
			return true;
		}
		// Fields are compared in declaration order and the chain stops at the first mismatch, so
		// later comparers run only when every earlier field agrees.
		if ((object)other != null && EqualityContract == other.EqualityContract && EqualityComparer<EndPoint>.Default.Equals(endpoint, other.endpoint) && EqualityComparer<RuntimeConfig.FtpMode>.Default.Equals(mode, other.mode) && EqualityComparer<jrzbd[]>.Default.Equals(certificates, other.certificates) && EqualityComparer<aadkx>.Default.Equals(dataPortRange, other.dataPortRange))
		{
			return EqualityComparer<zyexu?>.Default.Equals(externalAddress, other.externalAddress);
		}
		return false;
	}

	/// <summary>
	/// The copy constructor copies references, so the clone shares the certificates array and every
	/// other reference-typed value with the original.
	/// </summary>
	public virtual FtpBindingSection Clone()
	{
		return new FtpBindingSection(this);
	}

	protected FtpBindingSection(FtpBindingSection original)
	{
		endpoint = original.endpoint;
		mode = original.mode;
		certificates = original.certificates;
		dataPortRange = original.dataPortRange;
		externalAddress = original.externalAddress;
	}

	public void Deconstruct(out EndPoint endpoint, out RuntimeConfig.FtpMode mode, out jrzbd[] certificates, out aadkx dataPortRange, out zyexu? externalAddress)
	{
		endpoint = Endpoint;
		mode = Mode;
		certificates = Certificates;
		dataPortRange = DataPortRange;
		externalAddress = ExternalAddress;
	}
}
