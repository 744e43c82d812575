/*
 * Decides whether terminal output ends at one of several prompt strings, allowing only line breaks
 * and parser-accepted characters after the prompt.
 */
using System;

namespace Rebex.TerminalEmulation
{
	internal class GKB
	{
		readonly string[] patterns;
		readonly FLB parser;

		GKB(TerminalOptions options, string[] prompts)
		{
			this.parser = new FLB(options);
			this.patterns = new string[prompts.Length];
			for (int i = 0; i < this.patterns.Length; i++)
			{
				string pattern = prompts[i];
				this.patterns[i] = pattern;
			}
		}

		/// <summary>
		/// Returns null when prompts is null or empty, so callers must check the result.
		/// </summary>
		public static GKB C(TerminalOptions options, string[] prompts)
		{
			if (prompts != null && prompts.Length > 0)
			{
				return new GKB(options, prompts);
			}
			return null;
		}

		/// <summary>
		/// Patterns are tried in order, using only each one's last occurrence; the parser is reset,
		/// and every later character except CR and LF must pass parser.PC for true.
		/// </summary>
		public bool D(string output)
		{
			for (int i = 0; i < this.patterns.Length; i++)
			{
				string text = this.patterns[i];
				int num = output.LastIndexOf(text);
				if (num >= 0)
				{
					parser.OC();
					int j;
					for (j = num + text.Length; j < output.Length; j++)
					{
						if ((output[j] != '\r') && (output[j] != '\n'))
						{
							if (!parser.PC(output[j]))
							{
								break;
							}
						}
					}

					if (j >= output.Length)
					{
						return true;
					}
				}
			}
			return false;
		}
	}
}
