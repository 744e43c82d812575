using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Security;
using System.Security.Cryptography;
using Rebex;
using Rebex.Diagnostics;
using Rebex.IO;
using Rebex.Security.Cryptography;
using Rebex.Net;
using System.Net.Sockets;
using Rebex.Security.Certificates;
using System.Security.Cryptography.X509Certificates;

namespace Rebex.Common
{
/// <summary>
/// Specifies the different logging messages output by <see cref="ILogSink"/>.
/// </summary>
public enum LogSeverity
{
	/// <summary>
	/// Values rise by 10 with severity. With ILogSink.Level as the minimum, a level of Info (30)
	/// keeps Info and Error and drops Debug and Verbose.
	/// </summary>
	Verbose = 10,

	Debug = 20,

	Info = 30,

	Error = 40,

	/// <summary>
	/// Off is int.MaxValue, above every other member, so when used as a Level it lets none of the
	/// listed severities through.
	/// </summary>
	Off = int.MaxValue,
}

/// <summary>
/// Provides methods for message output to an arbitrary logging object.
/// </summary>
public interface ILogSink
{
	/// <summary>
	/// Gets or sets the minimal severity of the event that gets logged.
	/// </summary>
	LogSeverity Level { get; set; }

	/// <summary>
	/// Outputs a line of text.
	/// </summary>
	/// <param name="level">The message type.</param>
	/// <param name="type">The class the log is concerning.</param>
	/// <param name="objectId">The object instance identification number for combining multiple calls of the same instance.</param>
	/// <param name="title">A short strings providing describing information about the log entry.</param>
	/// <param name="text">The information to be logged.</param>
	void Write(LogSeverity level, Type type, int objectId, string title, string text);

	/// <summary>
	/// Outputs a line of text.
	/// </summary>
	/// <param name="level">The message type.</param>
	/// <param name="type">The class the log is concerning.</param>
	/// <param name="objectId">The object instance identification number for combining multiple calls of the same instance.</param>
	/// <param name="title">A short string providing describing information about the log entry.</param>
	/// <param name="text">The log message. May be <B>null</B>.</param>
	/// <param name="data">An array of bytes to be written.</param>
	/// <param name="index">The starting position in buffer.</param>
	/// <param name="count">The number of bytes to write.</param>
	void Write(LogSeverity level, Type type, int objectId, string title, string text, byte[] data, int index, int count);
}

public interface ILogSinkProvider
{
	ILogSink LogSink { get; }

}

public interface IHashTransformer : IDisposable
{
	int HashSize { get; }
	void Process(byte[] buffer, int offset, int count);
	byte[] GetHash();
	void Reset();
}

public enum VerificationOptions
{
	Primary = (1 << 0),

	Secondary = (1 << 1)
}

public enum StrengthLevel
{
	Low = 1,
	Medium = 2,
	High = 3,
}

public enum ChainEngine
{
	Default = 0,
	Managed = 1,
	[Obsolete("CertificateChainEngine.Native has been deprecated. Use Rebex.Common.Native assembly instead.", false)]
	Native = 2,
	None = -1,
}

public enum ResponseMode
{
	Default = 0,
	Strict = 1,
	Relaxed = 2,
}

[Flags]
public enum FeatureFlags : long
{
	Feature1 = 1L,
	Feature2 = 2L,
	Feature3 = 4L,
	Feature4 = 8L,
}

[Flags]
public enum CapabilityFlags : long
{
	Capability1 = 1L,
	Capability2 = 2L,
	Capability3 = 4L,
	Capability4 = 8L,
	Capability5 = 16L,
	Capability6 = 32L,
	Capability7 = 64L,
}

/// <summary>
/// These have the same values as KeyUsageBits and X509KeyUsageFlags, so casts between them keep
/// every bit.
/// </summary>
[Flags]
public enum KeyUses
{
	DigitalSignature = 128,
	NonRepudiation = 64,
	KeyEncipherment = 32,
	DataEncipherment = 16,
	KeyAgreement = 8,
	KeyCertSign = 4,
	CrlSign = 2,
	EncipherOnly = 1,
	DecipherOnly = 32768,
}

public enum NegotiationMode
{
	Auto = 0,
	Enabled = 1,
	Disabled = 2,
}

public enum Toggle
{
	Off = 0,
	On = 1,
}

public enum SelectionMode
{
	Automatic = 0,
	Manual = 1,
	Disabled = 2,
}

public enum StatusKind
{
	None = 0,
	First = 1,
	Second = 2,
	Fourth = 4,
}

[Flags]
public enum ExtensionFlags : long
{
	None = 0L,
	Extension1 = 1L,
	Extension2 = 2L,
	Extension3 = 4L,
	Extension4 = 8L,
	Extension5 = 16L,
	Extension6 = 32L,
	Extension7 = 64L,
}

public enum OrderMode
{
	Ascending = 0,
	Descending = 1,
}

/// <summary>
/// ReadWrite is Read | Write, so it passes a HasFlag test for either one.
/// </summary>
[Flags]
public enum AccessRights
{
	Read = 1,
	Write = 2,
	ReadWrite = 3,
}

[Flags]
public enum ProtocolFlags : long
{
	None = 0L,
	Flag1 = 1L,
	Flag2 = 2L,
	Flag3 = 4L,
	Flag4 = 8L,
	Flag5 = 16L,
}

public enum StageKind
{
	Stage0 = 0,
	Stage1 = 1,
	Stage2 = 2,
	Stage3 = 3,
	Stage4 = 4,
	Stage5 = 5,
}

public enum StepKind
{
	Step0 = 0,
	Step1 = 1,
	Step2 = 2,
	Step3 = 3,
	Step4 = 4,
	Step5 = 5,
}

[Flags]
public enum StatusFlags
{
	None = 0,
	Flag1 = 1,
	Flag2 = 2,
	Flag4 = 4,
	/// <summary>
	/// Mask7 is Flag1 | Flag2 | Flag4.
	/// </summary>
	Mask7 = 7,
	Flag8 = 8,
	Flag16 = 16,
	Flag32 = 32,
	Flag128 = 128,
	Flag256 = 256,
	Flag512 = 512,
	Flag1024 = 1024,
	Flag2048 = 2048,
	/// <summary>
	/// Mask3840 is 0xF00, which is Flag256 | Flag512 | Flag1024 | Flag2048.
	/// </summary>
	Mask3840 = 3840,
	Flag32768 = 32768,
	Flag16384 = 16384,
	Flag268435456 = 268435456,
	Flag536870912 = 536870912,
	Flag1073741824 = 1073741824,
	Flag134217728 = 134217728,
	/// <summary>
	/// This has the same value as Flag268435456, so ToString and Enum.GetName may report either
	/// name for it.
	/// </summary>
	Alias268435456 = 268435456,
}

public enum AddressMode
{
	Default = 0,
	Alternate = 1,
}

public enum TransferKind
{
	Kind0 = 0,
	Kind1 = 1,
	Kind2 = 2,
	Kind3 = 3,
}

public enum LineMode
{
	Default = 0,
	Alternate = 1,
}

public enum CompatibilityMode
{
	Standard = 0,
	Legacy = 1,
}

public enum PriorityClass
{
	Low = 1,
	Normal = 2,
	High = 3,
}

public enum SecurityMode
{
	None = 0,
	Basic = 1,
	Extended = 2,
	Full = 5,
}

public enum ErrorCategory
{
	Category0 = 0,
	Category1 = 1,
	Category2 = 2,
	Category3 = 3,
	Category4 = 4,
	Category5 = 5,
	Category6 = 6,
	Category7 = 7,
	Category8 = 8,
	Category9 = 9,
}

[Flags]
public enum PermissionFlags
{
	None = 0,
	Read = 1,
	Write = 2,
	Execute = 4,
	/// <summary>
	/// All is Read | Write | Execute, so HasFlag on any single permission is true for it.
	/// </summary>
	All = 7,
}

[Flags]
public enum SelectionFlags
{
	First = 1,
	Second = 2,
}
}
