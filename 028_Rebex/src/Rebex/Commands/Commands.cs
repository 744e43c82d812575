/*
 * Contracts between the shell and the commands it runs: EFM implements TNA and drives CNA objects
 * through it, and WNA builds a CNA from a TNA, a string and a CommandLineParser.
 */
using System;
using System.Collections.Generic;
using Rebex.Net.Protocols;
namespace Rebex.Commands
{
	internal interface CNA
	{
		int RF { get; }
		bool UF { get; }
		void XF(System.IO.Stream input, System.IO.Stream output, System.IO.Stream error);
		/// <summary>
		/// EFM passes -1 to wait without limit, or a millisecond timeout, and treats false as the
		/// command not having finished.
		/// </summary>
		bool BF(int millisecondsTimeout);
		void LF();
		void GF();
		event EventHandler Q;
	}
	internal interface TNA
	{
		HZA BF { get; }
		Rebex.Net.Protocols.Ssh.UEA LF { get; }
		Rebex.IO.SPA GF { get; }
		string KF { get; set; }
		Dictionary<string, string> YF { get; }
		FPA OF { get; }
		int HF(CNA command);
		bool CF(string command);
	}
	internal interface WNA
	{
		CNA I(TNA I, string D, CommandLineParser A);
	}
}
