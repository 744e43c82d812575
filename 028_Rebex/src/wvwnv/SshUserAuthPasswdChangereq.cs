using Rebex;
using Rebex.Net.Protocols.Ssh;
using System;
using System.Collections.Generic;

namespace wvwnv
{
	/// <summary>
	/// Keyboard-interactive answers: a count followed by that many strings.
	/// </summary>
	class SshUserAuthInfoResponse : vhsas
	{
		private string[] responses;

		protected override void fwvqd(eqbcw dest)
		{
			dest.rtrrh((uint)responses.Length);
			for (int i = 0; i < responses.Length; i++)
			{
				dest.aspsr(responses[i]);
			}
		}

		/// <summary>
		/// Prevents a default instance of the <see cref="SshUserAuthInfoResponse"/> class from being created.
		/// </summary>
		protected SshUserAuthInfoResponse() : base(ggrgr.pyoan)
		{

		}

		public SshUserAuthInfoResponse(eqbcw src)
			: base(ggrgr.pyoan)
		{
			try
			{
				var count = src.xfbyb();
				if (count < 0)
					throw new SshException(false, vwajm.ttaih, "Error while parsing packet.");

				// each entry is read from the packet before storing it, so the list never grows past the received data
				var list = new List<string>();
				for (int i = 0; i < count; i++)
				{
					list.Add(src.pwgmb());
				}
				responses = list.ToArray();
			}
			catch (Exception ex)
			{
				throw new SshException(false, vwajm.ttaih, "Error while parsing packet.", ex);
			}
		}

		public SshUserAuthInfoResponse(params string[] responses)
			: base(ggrgr.pyoan)
		{
			this.responses = responses;
		}

		public string[] Responses => responses;
	}

	/// <summary>
	/// Writes exactly one answer; the inherited responses array stays null for this type.
	/// </summary>
	class SshUserAuthSingleInfoResponse : SshUserAuthInfoResponse
	{
		private string response;

		protected override void fwvqd(eqbcw dest)
		{
			dest.rtrrh(1);
			dest.aspsr(response);
		}

		public SshUserAuthSingleInfoResponse(string response)
			: base()
		{
			this.response = response;
		}
	}
}
