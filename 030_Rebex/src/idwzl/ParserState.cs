/*
 * Parser states start at 1, so a zero-initialized field holds no named state until it is set to
 * Initial.
 */
namespace idwzl
{
	// sequencer of escape sequences
	internal enum ParserState
	{
		Initial = 1,

		EscSeqInitial = 2,

		// parameter string
		CsiSeqInitial = 3,
		/// <summary>
		/// GotParam0 through GotParam5 run consecutively from 4 to 9.
		/// </summary>
		GotParam0      = 4,
		GotParam1      = 5,
		GotParam2      = 6,
		GotParam3      = 7,
		GotParam4      = 8,
		GotParam5      = 9,
		DetectingCsi   = 10,
		GotPrefix     = 11,
		ShellMode     = 12,

		// intermediate string
		GotInterim0    = 13,
		GotInterim1    = 14,
		GotInterim2    = 15,
		GotInterimM    = 16,
		GotInterimG    = 17,
		GotInterimN    = 18,

		GotInterimOther    = 19,
	}
}
