/*
 * Message of type ozezb holding a name and a byte array, written and read in that order. Any read
 * failure is rethrown as an SshException with the cause attached.
 */
using System;
using Rebex.Net.Protocols.Ssh;

namespace krqyc
{
	class klhqg : nauuh
	{
		private string name;
		private byte[] data;


		protected override void jcdgf(fzgkq writer)
		{
			writer.jpotq(name);
			writer.xhqfb(data);
		}


		public klhqg(fzgkq reader)
			: base(slale.ozezb)
		{
			try
			{
				name = reader.hhcdo();
				data = reader.ttwpw();
			}
			catch (Exception ex)
			{
				throw new SshException(false, xpkjc.rywku, (string)ca.cp(15461), ex);
			}
		}


		public klhqg(string nameValue, byte[] dataValue)
			: base(slale.ozezb)
		{
			name = nameValue;
			data = dataValue;
		}
	}
}
