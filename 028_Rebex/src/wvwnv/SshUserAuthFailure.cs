/*
 * Represents an authentication failure reply: a list of method names followed by a partial-success
 * flag, written to or read from eqbcw in that order.
 */
using Rebex;
using Rebex.Net.Protocols.Ssh;
using System;
using System.Collections.Generic;

namespace wvwnv
{
	class SshUserAuthFailure : vhsas
	{
		private IEnumerable<string> methods;
		private bool partialSuccess;

		protected override void fwvqd(eqbcw dest)
		{
			dest.ulsdt(methods);
			dest.lqfvz(partialSuccess);
		}

		public SshUserAuthFailure(eqbcw src)
			: base(ggrgr.zaxhs)
		{
			try
			{
				methods = src.mkgmy();
				partialSuccess = src.nqshm();
			}
			catch (Exception ex)
			{
				throw new SshException(false, vwajm.ttaih, "Error while parsing packet.", ex);
			}
		}

		public SshUserAuthFailure(bool partialSuccess, IEnumerable<string> methods)
			: base(ggrgr.zaxhs)
		{
			// A null list becomes an empty array, so fwvqd always has a list to write and Methods
			// is never null for locally built replies.
			if (methods == null)
				this.methods = new string[0];
			else
				this.methods = methods;

			this.partialSuccess = partialSuccess;
		}

		public IEnumerable<string> Methods => methods;

		public bool PartialSuccess => partialSuccess;
	}
}
