/*
 * Names arrow, navigation, editing and F1 to F9 keys, numbered upward from one.
 */
namespace Rebex.TerminalEmulation.Internal;

enum KeyKind
{
	Up = 1,
	Down = 2,
	Right = 3,
	Left = 4,
	Home = 5,
	End = 6,
	Insert = 7,
	Delete = 8,
	PageUp = 9,
	PageDown = 10,
	F1 = 11,
	F2 = 12,
	F3 = 13,
	F4 = 14,
	F5 = 15,
	F6 = 16,
	F7 = 17,
	F8 = 18,
	F9 = 19
}
