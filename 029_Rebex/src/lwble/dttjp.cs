/*
 * Parses a type-60 message into a name, an instruction, a language string and a list of prompts,
 * each prompt paired with a flag read right after it. The read-only properties expose everything
 * except the language; the class has no writer.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Net.Sockets;

namespace lwble
{
	internal class dttjp : jcsgo
	{
		public string susen
		{
			get
			{
				return this.name;
			}
		}

		public string wxywm
		{
			get
			{
				return this.instruction;
			}
		}

		public string[] naahd
		{
			get
			{
				return this.prompts;
			}
		}

		public bool[] nesmh
		{
			get
			{
				return this.echoes;
			}
		}

		public dttjp(byte[] buffer, int offset, int count, Encoding encoding)
		{
			vnyhb reader = new vnyhb(buffer, offset, count, encoding);
			byte messageType = reader.kutwd();
			if (messageType != 60)
			{
				throw new rngnp(pwevj.eaijo, jxerz.mnfno("vpin5gjkp{ggqr851Nwggv*4", messageType));
			}
			this.name = reader.zexuh();
			this.instruction = reader.zexuh();
			this.language = reader.zexuh();
			uint num = reader.skime();
			// The prompt count is checked before the two arrays are allocated, so a value above
			// 1024 throws InvalidOperationException instead of allocating. A count of 3 reads
			// three prompt/flag pairs.
			if (num > 1024U)
			{
				throw new InvalidOperationException();
			}
			this.prompts = new string[(int)num];
			this.echoes = new bool[(int)num];
			// prompts[i] and echoes[i] stay index-aligned because both are filled in the same
			// pass, one string and then one flag per entry.
			for (int i = 0; i < this.prompts.Length; i++)
			{
				this.prompts[i] = reader.zexuh();
				this.echoes[i] = reader.tpzao();
			}
		}

		private string name;

		private string instruction;

		private string language;

		private string[] prompts;

		private bool[] echoes;
	}
}
