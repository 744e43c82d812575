/*
 * Represents a message of type tcgdt carrying a name, an instruction, a language string and a
 * counted list of prompt/echo pairs. The parsing constructor reads the count and then each pair in
 * order. The sending constructor requires prompt and echo arrays of equal length, because fwvqd
 * indexes both by the same position.
 */
using System;
using System.Collections.Generic;
using Rebex.Net.Protocols.Ssh;
using Rebex;

namespace wvwnv
{
	class SshUserAuthInfoRequest : vhsas
	{
		private string name;
		private string instruction;
		private string language;
		private string[] prompts;
		private bool[] echo;

		protected override void fwvqd(eqbcw dest)
		{
			dest.aspsr(name);
			dest.aspsr(instruction);
			// The language field is always written empty, even when a parsed instance read a
			// non-empty one.
			dest.aspsr("");

			int count = this.prompts.Length;
			dest.rtrrh((uint)count);
			for (int i = 0; i < count; i++)
			{
				var prompt = this.prompts[i];
				// A null prompt is sent as an empty string, and echo[i] is written after each
				// prompt.
				if (prompt == null)
					prompt = "";
				dest.aspsr(prompt);
				dest.lqfvz(this.echo[i]);
			}
		}

		public SshUserAuthInfoRequest(eqbcw src) : base(ggrgr.tcgdt)
		{
			try
			{
				name = src.pwgmb();
				instruction = src.pwgmb();
				language = src.pwgmb();

				var count = src.xfbyb();
				// A negative count is rejected; that SshException is itself caught below and
				// rethrown wrapped with the same message.
				if (count < 0)
					throw new SshException(false, vwajm.ttaih, "Error while parsing packet.");

				// each entry is read from the packet before storing it, so the lists never grow past the received data
				var promptList = new List<string>();
				var echoList = new List<bool>();
				for (int i = 0; i < count; i++)
				{
					promptList.Add(src.pwgmb());
					echoList.Add(src.nqshm());
				}
				prompts = promptList.ToArray();
				echo = echoList.ToArray();
			}
			catch (Exception e)
			{
				throw new SshException(false, vwajm.ttaih, "Error while parsing packet.", e);
			}
		}

		public SshUserAuthInfoRequest(string name, string instruction, string[] prompts, bool[] echo)
			: base(ggrgr.tcgdt)
		{
			this.name = name;
			this.instruction = instruction;
			language = "";
			this.prompts = prompts;
			this.echo = echo;
			// Equal lengths are required because fwvqd reads echo[i] for each prompt index.
			if (this.prompts.Length != this.echo.Length)
				throw new SshException(false, vwajm.ryudd, "Number of prompts and echos mismatch.");
		}

		public string Name => name;
		public string Instruction => instruction;
		public string[] Prompts => prompts;
		public bool[] Echo => echo;
	}
}
