/*
 * Parses a global request into its name, its want-reply flag and the remaining data bytes.
 * GetDataReader exposes those bytes through a new eqbcw, so request-specific fields can be read
 * later.
 */
using Rebex;
using Rebex.Net.Protocols.Ssh;
using System;

namespace wvwnv
{
	class SshGlobalRequest : vhsas
	{
		private string requestName;
		private bool wantReply;
		private byte[] data;

		protected override void fwvqd(eqbcw dest)
		{
			dest.aspsr(requestName);
			dest.lqfvz(wantReply);
			dest.oiamz(data);
		}

		public string RequestName => requestName;

		public bool WantReply => wantReply;

		/// <summary>
		/// Each call returns a separate reader over the same stored bytes.
		/// </summary>
		public eqbcw GetDataReader()
		{
			return new eqbcw(data);
		}

		public SshGlobalRequest(eqbcw src) : base(ggrgr.zsqeg)
		{
			try
			{
				requestName = src.pwgmb();
				wantReply = src.nqshm();
				data = src.eoabp();
			}
			catch (Exception ex)
			{
				throw new SshException(false, vwajm.ttaih, "Error while parsing packet.", ex);
			}
		}
	}
}
