/*
 * Adapts a zfrta core to the HashAlgorithm pattern: Initialize resets it through wnird, HashCore
 * feeds it slices of input through dilaq, and HashFinal stores the rjgpl result as the 128-bit
 * hash.
 */
using System.Security.Cryptography;

namespace tzguv
{
	public class MD5Managed : MD5
	{
		private readonly zfrta core;

		/// <summary>
		/// Returns the same core instance, so hashing through it changes this object's state.
		/// </summary>
		internal exfwz GetCore()
		{
			return core;
		}

		public MD5Managed()
			: this(internalUse: false)
		{
		}

		internal MD5Managed(bool internalUse)
		{
			if (!internalUse)
			{
				tmqlb.rfycp("MD5Managed");
			}
			HashSizeValue = 128;
			core = new gfaha();
		}

		public override void Initialize()
		{
			core.wnird();
		}

		protected override void HashCore(byte[] buffer, int offset, int count)
		{
			core.dilaq(buffer, offset, count);
		}

		protected override byte[] HashFinal()
		{
			HashValue = core.rjgpl();
			return HashValue;
		}
	}
}
