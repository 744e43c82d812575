/*
 * Enumerates four character kinds: text, command, argument, or other.
 */
namespace Rebex
{
	internal enum CharacterKind
	{
		Text,
		Command,
		Argument,
		Other
	}
}
