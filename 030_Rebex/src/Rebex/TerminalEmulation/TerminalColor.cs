/*
 * Holds the sixteen palette indexes 0 to 15 as plain int constants.
 */
namespace Rebex.TerminalEmulation
{
	public static class TerminalColor
	{
		public const int Black = 0;
		public const int Red = 1;
		public const int Green = 2;
		public const int Yellow = 3;
		public const int Blue = 4;
		public const int Magenta = 5;
		public const int Cyan = 6;
		public const int LightGray = 7;
		/// <summary>
		/// Each light color is its base color plus 8: Red 1 gives LightRed 9, Black 0 gives
		/// DarkGray 8, and LightGray 7 gives White 15.
		/// </summary>
		public const int DarkGray = 8;
		public const int LightRed = 9;
		public const int LightGreen = 10;
		public const int LightYellow = 11;
		public const int LightBlue = 12;
		public const int LightMagenta = 13;
		public const int LightCyan = 14;
		public const int White = 15;
	}
}
