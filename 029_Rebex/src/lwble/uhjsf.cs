/*
 * Builds or parses a type-7 message made of a count and name/value pairs, kept in a dictionary
 * whose keys ignore case. Parsing fills the dictionary; csnyw writes it back in the dictionary's
 * enumeration order, with the count first.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using System.Net.Sockets;

namespace lwble
{
	internal class uhjsf : jcsgo
	{
		/// <summary>
		/// Returns null when there is no "ext-info-c" entry. Otherwise it decodes the value with
		/// bdnvk.chbdp and splits on commas, keeping empty parts: "a,,b" gives three items, and an
		/// empty value gives one empty string.
		/// </summary>
		public string[] mitza()
		{
			byte[] array;
			if (!this.extensions.TryGetValue("ext-info-c", out array))
			{
				return null;
			}
			return bdnvk.chbdp.GetString(array).Split(",", StringSplitOptions.None);
		}

		public override void csnyw(tpbsu writer)
		{
			jcsgo.dmgmj(writer, 7);
			jcsgo.yyjul(writer, this.extensions.Count);
			foreach (KeyValuePair<string, byte[]> keyValuePair in this.extensions)
			{
				jcsgo.mkzpz(writer, keyValuePair.Key);
				jcsgo.tggxo(writer, keyValuePair.Value, false);
			}
		}

		public uhjsf()
		{
		}

		public uhjsf(byte[] buffer, int offset, int count, Encoding encoding)
		{
			vnyhb reader = new vnyhb(buffer, offset, count, encoding);
			byte messageType = reader.kutwd();
			if (messageType != 7)
			{
				throw new rngnp(pwevj.eaijo, jxerz.mnfno("vpin5gjkp{ggqr851Nwggv*4", messageType));
			}
			int num = reader.qxlyo();
			// A zero or negative count reads no pairs. A repeated key, even in different case,
			// overwrites the earlier value.
			while (num-- > 0)
			{
				string key = reader.zexuh();
				byte[] value = reader.fdlvi();
				this.extensions[key] = value;
			}
		}

		private Dictionary<string, byte[]> extensions = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
	}
}
