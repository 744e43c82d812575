/*
 * Event data for a prompt round. It holds a name, instructions, prompts built from parallel text
 * and echo arrays, and a three-state response that starts as false.
 */
using System;

namespace przdo
{
	public class mgcgw : EventArgs
	{
		private readonly string name;
		private readonly string instructions;
		private Nullable<bool> response;
		private global::przdo.hewkf prompts;
		public string xqopz
		{
			get
			{
				return this.name;
			}
		}

		public string hnncm
		{
			get
			{
				return this.instructions;
			}
		}

		/// <summary>
		/// Reads an unset response as false, and setting it always stores a value.
		/// </summary>
		public bool zaxhr
		{
			get
			{
				return this.response.GetValueOrDefault();
			}
			set
			{
				this.response = new Nullable<bool>(value);
			}
		}

		/// <summary>
		/// The response is private, so this is true only after zmtvy clears it and before anything
		/// sets it again.
		/// </summary>
		internal bool oxrud
		{
			get
			{
				return !this.response.HasValue;
			}
		}

		public void zmtvy()
		{
			this.response = default(Nullable<bool>);
		}

		public global::przdo.hewkf gkgei
		{
			get
			{
				return this.prompts;
			}
		}

		internal mgcgw(string name, string instructions, string[] promptTexts, bool[] promptEchoes)
		{
			this.response = new Nullable<bool>(false);
			this.name = name;
			this.instructions = instructions;
			this.prompts = new global::przdo.hewkf(promptTexts, promptEchoes);
		}
	}
}
