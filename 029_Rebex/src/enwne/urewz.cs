/*
 * Event data that holds a set of prompts with a name and instructions for a handler to answer. The
 * confirmation starts false, and zjdhc reads true only after it is set true. qxaqo clears it to
 * null, and kxdtu reports that cleared state.
 */
using System;
using Rebex.Security.Certificates;
using enwne;

namespace enwne
{
	public class urewz : EventArgs
	{
		internal urewz(string name, string instructions, string[] prompt, bool[] echo)
		{
			this.confirmed = new bool?(false);
			this.name = name;
			this.instructions = instructions;
			// The prompt texts and their echo flags are passed together into pmvos.
			this.prompts = new pmvos(prompt, echo);
		}

		public string hwwrp
		{
			get
			{
				return this.name;
			}
		}

		public string hnlzx
		{
			get
			{
				return this.instructions;
			}
		}

		public bool zjdhc
		{
			get
			{
				bool? valueOrDefault = this.confirmed.GetValueOrDefault();
				return valueOrDefault == true && this.confirmed != null;
			}
			set
			{
				this.confirmed = new bool?(value);
			}
		}

		internal bool kxdtu
		{
			get
			{
				return this.confirmed == null;
			}
		}

		public void qxaqo()
		{
			this.confirmed = null;
		}

		public pmvos yannl
		{
			get
			{
				return this.prompts;
			}
		}

		private readonly string name;

		private readonly string instructions;

		private bool? confirmed;

		private pmvos prompts;
	}
}
