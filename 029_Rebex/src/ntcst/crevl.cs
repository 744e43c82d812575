/*
 * Keyboard-interactive information request: a name, an instruction, a language tag and parallel
 * arrays of prompts and echo flags. The reader constructor reads the prompts as string/bool pairs.
 * The other constructor takes them ready-made and rejects arrays of different lengths, and ipmqy
 * writes them back as a count followed by the same pairs.
 */
namespace ntcst
{
	using Rebex.Net;
	using Rebex.Net.Protocols.Ssh.Packets;

	/// <summary>
	/// USERAUTH_INFO_REQUEST.
	/// </summary>
	internal class crevl : ofedc
	{
		private string name;
		private string instruction;
		private string language;
		private string[] prompts;
		/// <summary>
		/// Parallel to prompts: echos[i] belongs to prompts[i].
		/// </summary>
		private bool[] echos;

		protected override void ipmqy(nbuvr writer)
		{
			writer.mnqlp(this.name);
			writer.mnqlp(this.instruction);
			// An empty language tag is written regardless of the language field.
			writer.mnqlp("");
			int count = this.prompts.Length;
			writer.ntwir((uint)count);
			for (int i = 0; i < count; i++)
			{
				string prompt = this.prompts[i];
				// A null prompt is sent as an empty string instead of being passed to the writer.
				if (prompt == null)
				{
					prompt = "";
				}
				writer.mnqlp(prompt);
				writer.mwaqx(this.echos[i]);
			}
		}

		public crevl(nbuvr reader)
			: base(ajuko.wlbwe)
		{
			try
			{
				this.name = reader.talqb();
				this.instruction = reader.talqb();
				this.language = reader.talqb();
				// A negative count is rejected before the loop; a count of zero yields empty
				// arrays.
				int count = reader.mfyfg();
				if (count < 0)
				{
					throw new SshException(false, fkgzs.evpgf, "Error while parsing packet.");
				}
				System.Collections.Generic.List<string> promptList = new System.Collections.Generic.List<string>();
				System.Collections.Generic.List<bool> echoList = new System.Collections.Generic.List<bool>();
				for (int i = 0; i < count; i++)
				{
					promptList.Add(reader.talqb());
					echoList.Add(reader.bhipu());
				}
				this.prompts = promptList.ToArray();
				this.echos = echoList.ToArray();
			}
			catch (Rebex.IO.PacketStreamException ex)
			{
				throw new SshException(false, fkgzs.evpgf, "Error while parsing packet.", ex);
			}
		}

		public crevl(string name, string instruction, string[] prompts, bool[] echos)
			: base(ajuko.wlbwe)
		{
			this.name = name;
			this.instruction = instruction;
			this.language = "";
			this.prompts = prompts;
			this.echos = echos;
			// Enforces the equal-length rule that ipmqy relies on when it indexes echos with each
			// prompt's position.
			if (this.prompts.Length != this.echos.Length)
			{
				throw new SshException(false, fkgzs.ptfxg, "Number of prompts and echos mismatch.");
			}
		}

		public string fiofp
		{
			get
			{
				return this.name;
			}
		}

		public string odczn
		{
			get
			{
				return this.instruction;
			}
		}

		public string[] fppuz
		{
			get
			{
				return this.prompts;
			}
		}

		public bool[] hapzb
		{
			get
			{
				return this.echos;
			}
		}
	}
}
