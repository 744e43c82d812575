/*
 * Fills a bpkdw from one name only: the subtree of a Mailbox node is parsed by the fdtya reader
 * into bwslo, and every other element or attribute is passed over, with no base reader to fall
 * back on.
 */
using System;
using System.Xml;
namespace gnyis
{
	internal class vnlgl : zfvls<bpkdw>
	{
		fdtya mailboxReader;
		public static vnlgl rribo(string p0)
		{
			vnlgl instance;
			instance = ldtsy.mchvn<vnlgl>(p0);
			if (instance == null)
			{
				instance = new vnlgl(p0);
				ldtsy.pqxye(instance);
			}
			return instance;
		}
		public vnlgl(string p0): base(p0)
		{
		}
		public override void sblzi(XmlReader Reader, bpkdw PropValue)
		{
			if (qlyhz(Reader))
			{
				dspjo(Reader);
			}
			do
			{
				if (Reader.NodeType == XmlNodeType.Element || Reader.NodeType == XmlNodeType.Attribute)
				{
					if (Reader.LocalName ==  "Mailbox")
					{
						mailboxReader = fdtya.csgpj("Mailbox");
						// A second Mailbox element would replace the first in bwslo.
						PropValue.bwslo = mailboxReader.vynbh(Reader.ReadSubtree());
						fpeku(Reader, "Mailbox");
					}
				}
				if (rvymr)
				{
					dspjo(Reader);
				}
			}
			while (kqgdt(Reader));
		}
	}
}
