/*
 * Reads an XML element into an inedx target. Each TokenRequest inside TokenRequests is parsed by a
 * bfbmo serializer and collected into eqibj, while unlisted elements and attributes go to the
 * szlxy serializer. linwe looks the instance up in ishkr by element name and creates and registers
 * one when none is found.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace xxeeh
{
	internal class gvimb : qcrqy<inedx>
	{
		#region Variables

		private szlxy baseSerializer;
        private bfbmo tokenRequestSerializer;
		
		#endregion



		#region Constructors

		public static gvimb linwe(string elementName)
		{
			gvimb serializer = ishkr.iscur<gvimb>(elementName);
			if (serializer == null)
			{
				serializer = new gvimb(elementName);
				ishkr.tznpd(serializer);
			}
			return serializer;
		}

		public gvimb(string elementName) : base(elementName)
		{
			baseSerializer = szlxy.lyuhc(null);
		}

		#endregion



		#region Serialization

		public override void mtkvd(XmlReader r, inedx target)
		{
			bool advance = gzoxv(r);
			if (advance)
				mpjoc(r);

			do
			{
				if (r.NodeType == XmlNodeType.Element || r.NodeType == XmlNodeType.Attribute)
					switch (r.LocalName)
					{
						case "TokenRequests":
							XmlReader subtree = r.ReadSubtree();
							List<lpufi> lpufiBuffer = new List<lpufi>();
							while (qrwkp(subtree))
							{
								if (r.NodeType == XmlNodeType.Element)
									switch (subtree.LocalName)
									{
										case "TokenRequest":
											tokenRequestSerializer = bfbmo.rusef("TokenRequest");
											// ReadSubtree limits the bfbmo serializer to the
											// current TokenRequest element; jkkwj is then called
											// on the outer reader with that name.
											lpufiBuffer.Add(tokenRequestSerializer.psqsz(subtree.ReadSubtree()));
											jkkwj(r, "TokenRequest");
											break;
									}

								mpjoc(subtree);
							}
							// Requests keep their document order. With no TokenRequest children
							// eqibj becomes an empty array, and without a TokenRequests element it
							// is not assigned here.
							target.eqibj = lpufiBuffer.ToArray();
							break;

						default:
							baseSerializer.frfzl(r, target);
							break;
					}

				if (nkzhl)
					mpjoc(r);
			}
			while (tlkha(r));
		}
		
		#endregion
	}
}
