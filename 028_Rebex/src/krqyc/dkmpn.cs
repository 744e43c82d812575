/*
 * Holds a list of method names and a partial-success flag for a message of type xhono. Both are
 * written and read in that order.
 */
using System;
using System.Collections.Generic;
using Rebex.Net.Protocols.Ssh;

namespace krqyc
{
	class dkmpn : nauuh
	{
		private System.Collections.Generic.IEnumerable<string> methods;
		private bool partialSuccess;


		protected override void jcdgf(fzgkq writer)
		{
			writer.vatbe(methods);
			writer.eevsq(partialSuccess);
		}


		public dkmpn(fzgkq reader)
			: base(slale.xhono)
		{
			// [string] methods that can continue
			// [boolean] “partial success”
			try
			{
				methods = reader.fwvuq();
				partialSuccess = reader.jmfbg();
			}
			catch (Exception ex)
			{
				throw new SshException(false, xpkjc.rywku, (string)ca.cp(15461), ex);
			}
		}


		public dkmpn(bool partial, System.Collections.Generic.IEnumerable<string> methodNames)
			: base(slale.xhono)
		{
			// A null list becomes an empty array, so jcdgf always has a sequence to write.
			if (methodNames == null)
				methods = new string[0];
			else
				methods = methodNames;

			partialSuccess = partial;
		}


		public System.Collections.Generic.IEnumerable<string> wkvvs
		{
			get { return methods; }
		}

		public bool ifchn
		{
			get { return partialSuccess; }
		}
	}
}
