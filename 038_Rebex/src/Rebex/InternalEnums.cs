/*
 * Declares the enumerations shared across the library. Some are plain value sets, several are
 * [Flags] bit sets with named combinations, and ExtendedFlags and ByteStateKind use long and byte
 * as underlying types. Integers are cast to and compared with these types, so their numeric values
 * matter: renumbering a member or filling a gap changes which name a stored number maps to.
 * Several enums declare no member for 0, so default(T) for those is an unnamed value.
 */
using System;

namespace Rebex;

/// <summary>
/// Values 3 and 4 are skipped. Casting either one to ResultCode gives an unnamed value, and
/// Enum.IsDefined returns false for it.
/// </summary>
public enum ResultCode
{
	None = 0,
	Success = 1,
	Failure = 2,
	Canceled = 5,
}

public enum SecurityLevel
{
	None = 0,
	Low = 1,
	Medium = 2,
	High = 3,
}

/// <summary>
/// Sign and Encrypt are separate bits, so Sign | Encrypt is 3, a value with no name of its own.
/// </summary>
[Flags]
public enum KeyUsageFlags
{
	Sign = 1,
	Encrypt = 2,
}

public enum FormatKind
{
	Format0 = 0,
	Format1 = 1,
	Format2 = 2,
	Format3 = 3,
	Format4 = 4,
	Format5 = 5,
	Format6 = 6,
	Format7 = 7,
}

internal enum InternalMessageCode
{
	Code1 = 1,
	Code2 = 2,
	Code3 = 3,
	Code4 = 4,
	Code5 = 5,
	Code6 = 6,
	Code7 = 7,
	Code8 = 8,
	Code9 = 9,
	Code10 = 10,
	Code11 = 11,
	Code12 = 12,
	Code13 = 13,
	Code14 = 14,
	Code15 = 15,
	Code16 = 16,
	Code17 = 17,
	Code18 = 18,
	Code19 = 19,
	Code20 = 20,
	Code21 = 21,
	Code22 = 22,
	Code23 = 23,
	Code24 = 24,
	Code25 = 25,
	Code26 = 26,
	Code27 = 27,
}

[Flags]
internal enum FileAccessMode
{
	Read = 1,
	Write = 2,
	ReadWrite = 3,
}

/// <summary>
/// Like FileOpenMode, PairKind and TripleChoice, this enum starts at 1, so a field left at its
/// default holds 0, which has no name.
/// </summary>
internal enum TransferDirection
{
	Inbound = 1,
	Outbound = 2,
}

internal enum OperationKind
{
	Operation1 = 1,
	Operation2 = 2,
	Operation3 = 3,
	Operation4 = 4,
	Operation5 = 5,
	Operation6 = 6,
	Operation7 = 7,
	Operation8 = 8,
	Operation9 = 9,
	Operation10 = 10,
	Operation11 = 11,
	Operation12 = 12,
	Operation13 = 13,
	Operation14 = 14,
	Operation15 = 15,
	Operation16 = 16,
	Operation17 = 17,
	Operation18 = 18,
	Operation19 = 19,
	Operation20 = 20,
}

public enum FeatureKind
{
	Feature1 = 1,
	Feature2 = 2,
	Feature3 = 3,
	Feature4 = 4,
	Feature5 = 5,
	Feature6 = 6,
	Feature7 = 7,
	Feature8 = 8,
	Feature9 = 9,
	Feature10 = 10,
	Feature11 = 11,
	Feature12 = 12,
	Feature13 = 13,
	Feature14 = 14,
	Feature15 = 15,
	Feature16 = 16,
	Feature17 = 17,
	Feature18 = 18,
	Feature19 = 19,
}

[Flags]
internal enum InternalOptions
{
	Option1 = 1,
	Option2 = 2,
	Option3 = 4,
	Option4 = 8,
	Option5 = 16,
	Option6 = 32,
	Option7 = 64,
	Option8 = 128,
	Option9 = 256,
	Option10 = 512,
	Option11 = 1024,
	Option12 = 2048,
	Option13 = 4096,
	Option14 = 8192,
	Option15 = 16384,
	Option16 = 65536,
	Option17 = 131072,
	Option18 = 262144,
	Option19 = 524288,
	Option20 = 1048576,
	Option21 = 2097152,
	Option22 = 4194304,
	Option23 = 8388608,
	Option24 = 33554432,
	Option25 = 67108864,
}

public enum SwitchState
{
	Off = 0,
	On = 1,
}

public enum ChainEngineKind
{
	Internal = 0,
	System = 1,
	/// <summary>
	/// Obsolete is set with error false, so code that uses Native compiles with a warning rather
	/// than an error.
	/// </summary>
	[Obsolete("CertificateChainEngine.Native has been deprecated. Use Rebex.Common.Native assembly instead.", false)]
	Native = 2,
	/// <summary>
	/// Default is -1, outside the 0 to 2 range of the other members.
	/// </summary>
	Default = -1,
}

internal enum CompletionLevel
{
	None = 0,
	Partial = 1,
	Full = 2,
}

[Flags]
internal enum RegistrationFlags
{
	None = 0,
	Replace = 1,
}

[Flags]
public enum ExtendedFlags : long
{
	None = 0L,
}

internal enum ProcessingStage
{
	Stage0 = 0,
	Stage1 = 1,
	Stage2 = 2,
	Stage3 = 3,
}

[Flags]
public enum EndpointSide
{
	Client = 1,
	Server = 2,
	Both = 3,
}

public enum ImportanceLevel
{
	Level1 = 1,
	Level2 = 2,
	Level3 = 3,
	Level4 = 4,
	Level5 = 5,
}

public enum CheckMode
{
	None = 0,
	Basic = 1,
	Full = 2,
}

internal enum ConnectionPhase
{
	Phase0 = 0,
	Phase1 = 1,
	Phase2 = 2,
}

internal enum StatusCategory
{
	Category0 = 0,
	Category1 = 1,
	Category2 = 2,
	Category4 = 4,
	Category6 = 6,
	Category7 = 7,
}

internal enum TriStateOption
{
	Unset = 0,
	Disabled = 1,
	Enabled = 2,
}

internal enum RecordKind
{
	Kind0 = 0,
	Kind1 = 1,
	Kind3 = 3,
	Kind4 = 4,
	Kind5 = 5,
	Kind6 = 6,
	Kind15 = 15,
}

public enum Preference
{
	Primary = 0,
	Secondary = 1,
}

public enum Strictness
{
	Lenient = 0,
	Normal = 1,
	Strict = 2,
}

[Flags]
internal enum InternalStateFlags
{
	Flag1 = 1,
	Flag2 = 2,
	Flag4 = 4,
	Flag8 = 8,
	Flag16 = 16,
	Flag32 = 32,
	Flag64 = 64,
	Flag128 = 128,
	Flag256 = 256,
	Flag512 = 512,
	Flag1024 = 1024,
	Flag32768 = 32768,
	/// <summary>
	/// The Combination members are unions of the single bits: 33 = 32|1, 65 = 64|1, 97 = 64|32|1,
	/// 193 = 128|64|1 and 1052 = 1024|16|8|4.
	/// </summary>
	Combination33 = 33,
	Combination65 = 65,
	Combination97 = 97,
	Combination193 = 193,
	Combination1052 = 1052,
}

internal enum ReadState
{
	Idle = 0,
	Reading = 1,
	Done = 2,
}

public enum Severity
{
	Verbose = 10,
	Debug = 20,
	Info = 30,
	Error = 40,
	/// <summary>
	/// Off is int.MaxValue, so it sorts above every other level.
	/// </summary>
	Off = 2147483647,
}

[Flags]
public enum OptionSet
{
	None = 0,
	Option1 = 1,
	Option2 = 2,
	Option4 = 4,
	/// <summary>
	/// All is 7 = Option1 | Option2 | Option4.
	/// </summary>
	All = 7,
}

internal enum StepKind
{
	Step0 = 0,
	Step1 = 1,
	Step2 = 2,
	Step3 = 3,
	Step4 = 4,
}

public enum ModeKind
{
	Mode1 = 1,
	Mode2 = 2,
	Mode3 = 3,
	Mode4 = 4,
	Mode5 = 5,
}

internal enum WorkState
{
	NotStarted = 0,
	Running = 1,
	Finished = 2,
}

public enum PairKind
{
	First = 1,
	Second = 2,
}

internal enum FileOpenMode
{
	CreateNew = 1,
	Create = 2,
	Open = 3,
	OpenOrCreate = 4,
	Truncate = 5,
}

[Flags]
public enum ItemFlags
{
	None = 0,
	Flag1 = 1,
	Flag2 = 2,
	Flag4 = 4,
	/// <summary>
	/// Low is 7 = Flag1 | Flag2 | Flag4.
	/// </summary>
	Low = 7,
	Flag8 = 8,
	Flag16 = 16,
	Flag32 = 32,
	Flag128 = 128,
	Flag256 = 256,
	Flag512 = 512,
	Flag1024 = 1024,
	Flag2048 = 2048,
	/// <summary>
	/// Mask3840 is 3840 = 256|512|1024|2048, which covers Flag256 through Flag2048.
	/// </summary>
	Mask3840 = 3840,
	Flag32768 = 32768,
	Flag16384 = 16384,
	Flag268435456 = 268435456,
	Flag536870912 = 536870912,
	Flag1073741824 = 1073741824,
	Flag134217728 = 134217728,
	/// <summary>
	/// Alias268435456 has the same value as Flag268435456. Enum.ToString and Enum.GetName may
	/// return either name for that value.
	/// </summary>
	Alias268435456 = 268435456,
}

public enum AlignmentKind
{
	/// <summary>
	/// Aligned is declared first, but default(AlignmentKind) is None, because the default is the
	/// zero value.
	/// </summary>
	Aligned = 16,
	None = 0,
}

internal enum YesNo
{
	No = 0,
	Yes = 1,
}

internal enum LifecycleState
{
	Created = 0,
	Active = 1,
	Closed = 2,
}

public enum CodeKind
{
	Code0 = 0,
	Code1 = 1,
	Code2 = 2,
	Code3 = 3,
	Code4 = 4,
	Code5 = 5,
	Code6 = 6,
	Code8 = 8,
	Code9 = 9,
	Code10 = 10,
}

[Flags]
internal enum CapabilityFlags
{
	Capability1 = 1,
	Capability2 = 2,
	Capability4 = 4,
	Capability8 = 8,
	Capability16 = 16,
	Capability32 = 32,
	Capability64 = 64,
	/// <summary>
	/// Default is 111 = 64|32|8|4|2|1, which is every capability except Capability16.
	/// </summary>
	Default = 111,
}

internal enum ToggleKind
{
	Off = 0,
	On = 1,
}

/// <summary>
/// The byte backing means a value outside 0 to 255 cannot be stored.
/// </summary>
internal enum ByteStateKind : byte
{
	None = 0,
	Partial = 1,
	Complete = 2,
}

internal enum PhaseKind
{
	Phase0 = 0,
	Phase1 = 1,
	Phase2 = 2,
}

public enum CategoryKind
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

public enum EnableState
{
	Disabled = 0,
	Enabled = 1,
}

[Flags]
internal enum AccessFlags
{
	Flag1 = 1,
	Flag2 = 2,
	Flag4 = 4,
	Flag32 = 32,
	Flag512 = 512,
	Flag1024 = 1024,
	/// <summary>
	/// All is 1575 = 1024|512|32|4|2|1, the union of every single flag declared.
	/// </summary>
	All = 1575,
}

public enum TripleChoice
{
	First = 1,
	Second = 2,
	Third = 3,
}
