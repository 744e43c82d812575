/*
 * Reads an XML element into a ykftu target. The Association subtree goes to a cvntm serializer for
 * xotqo and the Master subtree to a crrfx serializer for okmzg; all other elements and attributes
 * are passed to the szlxy serializer. elzyw returns the instance ishkr already holds for the
 * element name or registers a new one.
 */
using System;
using System.Xml;

namespace xxeeh
{
	internal class sjzwh : qcrqy<ykftu>
	{
		#region Variables

		private szlxy baseSerializer;
        private cvntm associationSerializer;
        private crrfx masterSerializer;
		
		#endregion



		#region Constructors

		public static sjzwh elzyw(string elementName)
		{
			sjzwh serializer = ishkr.iscur<sjzwh>(elementName);
			if (serializer == null)
			{
				serializer = new sjzwh(elementName);
				ishkr.tznpd(serializer);
			}
			return serializer;
		}

		public sjzwh(string elementName) : base(elementName)
		{
			// baseSerializer is requested with null and receives every name the switch below does
			// not list.
			baseSerializer = szlxy.lyuhc(null);
		}

		#endregion
		

		#region Serialization

		public override void mtkvd(XmlReader r, ykftu target)
		{
			bool advance = gzoxv(r);
			if (advance)
				mpjoc(r);

			do
			{
				if (r.NodeType == XmlNodeType.Element || r.NodeType == XmlNodeType.Attribute)
					switch (r.LocalName)
					{
						case "Association":
							associationSerializer = cvntm.ekuih("Association");
							// Each nested serializer reads through ReadSubtree, so it sees only
							// this element's content; afterwards jkkwj receives the outer reader
							// and the element name.
							target.xotqo = associationSerializer.psqsz(r.ReadSubtree());
							jkkwj(r, "Association");
							break;
						case "Master":
							masterSerializer = crrfx.mymvp("Master");
							target.okmzg = masterSerializer.psqsz(r.ReadSubtree());
							jkkwj(r, "Master");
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
