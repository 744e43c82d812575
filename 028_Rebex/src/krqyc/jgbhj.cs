/*
 * Message of type ozezb carrying one key, written as the blob from tvqya() and read back through
 * hzsfw.jlhpe. Any error while reading becomes an SshException.
 */
using System;
using Rebex.Net.Protocols.Ssh;
using Rebex.Security.Cryptography;

namespace krqyc
{
	class jgbhj : nauuh
	{
		private hzsfw key;


		protected override void jcdgf(fzgkq writer)
		{
			writer.xhqfb(key.tvqya());
		}


		public jgbhj(hzsfw value)
			: base(slale.ozezb)
		{
			key = value;
		}

		public jgbhj(fzgkq reader)
			: base(slale.ozezb)
		{
			try
			{
				var keyBlob = reader.ttwpw();
				key = hzsfw.jlhpe(keyBlob);
			}
			catch (Exception ex)
			{
				throw new SshException(false, xpkjc.rywku, (string)ca.cp(15461), ex);
			}
		}


		public hzsfw yjjla
		{
			get { return key; }
		}
	}
}
