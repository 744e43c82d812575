/*
 * Message of type ozezb describing a set of prompts: a name, an instruction and a language string,
 * then a count, then each prompt's text with a boolean flag. Prompts and flags are kept in two
 * parallel arrays, and jcdgf indexes both by the same position. That is why the constructor
 * requires the arrays to have equal length.
 */
using System;
using System.Collections.Generic;
using Rebex.Net.Protocols.Ssh;

namespace krqyc
{
	class yrhov : nauuh
	{
		private string name;
		private string instruction;

		private string language;
		private string[] prompts;
		private bool[] echoes;


		protected override void jcdgf(fzgkq writer)
		{
			writer.jpotq(name);
			writer.jpotq(instruction);

			// The language slot is always written as an empty string. A value read into language
			// is not written back.
			writer.jpotq("");
			writer.lccrw((uint)prompts.Length);

			for (int i = 0; i < prompts.Length; i++)
			{
				// A null prompt is written as an empty string. Its flag at the same index is still
				// written.
				var prompt = prompts[i] ?? "";
				writer.jpotq(prompt);
				writer.eevsq(echoes[i]);
			}
		}


		public yrhov(fzgkq reader)
			: base(slale.ozezb)
		{
			try
			{
				name = reader.hhcdo();
				instruction = reader.hhcdo();

				language = reader.hhcdo();

				int count = reader.lorcw();
				// A negative count is rejected. Each pass then reads one prompt text and then its
				// flag, so both lists grow together.
				if (count < 0)
					throw new SshException(false, xpkjc.rywku, (string)ca.cp(15461));

				var promptList = new List<string>();
				var echoList = new List<bool>();

				for (int i = 0; i < count; i++)
				{
					promptList.Add(reader.hhcdo());
					echoList.Add(reader.jmfbg());
				}

				prompts = promptList.ToArray();
				echoes = echoList.ToArray();
			}
			catch (Exception ex)
			{
				throw new SshException(false, xpkjc.rywku, (string)ca.cp(15461), ex);
			}
		}


		public yrhov(string nameValue, string instructionValue, string[] promptValues, bool[] echoValues)
			: base(slale.ozezb)
		{
			name = nameValue;
			instruction = instructionValue;

			language = "";
            prompts = promptValues;
			echoes = echoValues;

            // The check runs after the fields are assigned. Mismatched lengths throw an
            // SshException, and a null array throws when its Length is read.
            if (prompts.Length != echoes.Length)
                throw new SshException(false, xpkjc.oqema, (string)ca.cp(1881));
        }


		public string fmtnh
		{
			get { return name; }
		}

		public string ekhjp
		{
			get { return instruction; }
		}


		public string[] hnrpi
		{
			get { return prompts; }
		}

		public bool[] fycdd
		{
			get { return echoes; }
		}
	}
}
