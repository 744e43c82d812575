// Written from its caller (vvfjp.ofdmm): the sequence that a certificate extension holds, each entry kept in its DER encoding.
using System.Collections.Generic;

namespace przdo
{
	public class yvfis : uoenu<byte[]>, xhzls
	{
		private readonly List<mklxp> entries = new List<mklxp>();

		public yvfis()
			: base(ydwri.ghauf)
		{
		}

		xhzls xhzls.rledk(ydwri type, bool isConstructed, int index)
		{
			mklxp entry = new mklxp();
			entries.Add(entry);
			return entry;
		}

		void xhzls.qqtyr()
		{
			foreach (mklxp entry in entries)
			{
				chbin.Add(entry.jkawh);
			}
			entries.Clear();
		}
	}
}
