/*
 * Handles the Mailbox element for dzrks, ephlq and nvqxs, which hand it the nodes they don't
 * recognise. ybhui stores a Mailbox child parsed by zkzus in the target's hxuox and sends every
 * other node to the szlxy base reader.
 */
using System;
using System.Xml;

namespace xxeeh
{
	internal class qfgdn : avfhc
	{
		private szlxy baseSerializer;
		private zkzus mailboxSerializer;

		public static qfgdn csxyf(string elementName)
		{
			qfgdn result;
			if ((result = ishkr.iscur<qfgdn>(elementName)) == null)
			{
				ishkr.tznpd(result = new qfgdn(elementName));
			}
			return result;
		}
		
		public qfgdn(string elementName)
			: base(elementName)
		{
			baseSerializer = szlxy.lyuhc(null);
		}
		
		/// <summary>
		/// Those callers pass eltol, epuol and mkoul targets here as feyoh, so each of those types
		/// must convert to feyoh.
		/// </summary>
		public void ybhui(XmlReader reader, feyoh target)
		{
			if (gzoxv(reader))
			{
				mpjoc(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "Mailbox")
					{
						mailboxSerializer = zkzus.ziicp("Mailbox");
						target.hxuox = mailboxSerializer.psqsz(reader.ReadSubtree());
						jkkwj(reader, "Mailbox");
					}
					else
					{
						baseSerializer.frfzl(reader, target);
					}
				}
				if (nkzhl)
				{
					mpjoc(reader);
				}
			}
			while (tlkha(reader));
		}
	}
}
