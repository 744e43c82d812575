/*
 * Named constants: one-byte codes labelled only by their hex value, a "query" parameter name, a
 * version, a length, and two flag values.
 */
namespace swhhl {
internal static class ProtocolConstants {
	public const byte Code05 = 0x05;
	public const byte Code06 = 0x06;
	public const byte Code0B = 0x0B;
	public const byte Code0C = 0x0C;
	public const byte Code0D = 0x0D;
	public const byte Code0E = 0x0E;
	public const byte Code12 = 0x12;
	public const byte Code13 = 0x13;
	public const byte Code16 = 0x16;
	public const byte Code17 = 0x17;
	public const byte Code1B = 0x1B;
	public const byte Code1C = 0x1C;
	public const string QueryParameter = "query";
	public const int Version1 = 1;
	public const int Length4 = 4;
	public const int Flags4 = 0x04;
	/// <summary>
	/// Contains the same 0x04 bit as Flags4, plus the 0x10000 bit.
	/// </summary>
	public const int Flags10004 = 0x00010004;
}
}
