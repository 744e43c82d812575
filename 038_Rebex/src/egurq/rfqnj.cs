/*
 * Inlined constants: four ints and the text for a failed authentication-tag check.
 */
namespace egurq;

internal static class rfqnj
{
	public const int ropzl = 8;

	public const int ddszb = 0x10;

	public const int lwumy = 0xC;

	public const int pdggp = 0x10;

	public const string chzxw = "Authentication tag check failed.";
}
