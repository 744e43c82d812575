/*
 * Contract for a terminal input that takes one character at a time and exposes its options,
 * availability and name.
 */
using ipksn.ioihm;
using ipksn.zycyz.aquxp;
using Rebex.IO.Compression;
using Rebex.TerminalEmulation;
using Rebex.TerminalEmulation.Logging;
namespace ipksn
{
	internal interface ITerminalInput
	{
		TerminalOptions Options
		{
			get;
			set;
		}

		bool IsAvailable
		{
			get;
		}

		string TerminalName
		{
			get;
		}

		void ProcessChar(char value);
	}
}
