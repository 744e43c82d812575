/*
 * Reads an XML element into a vnnpx target. The PersonaId and EmailAddress subtrees go to their
 * own serializers, filling zpuvu and ljapg, and everything else goes to the szlxy serializer.
 * zqbfb supplies the instance, preferring one already known to ishkr under the element name.
 */
using System;
using System.Xml;

namespace xxeeh
{
	internal class lfbpa : qcrqy<vnnpx>
	{
		#region Variables

		private szlxy baseSerializer;
        private wrgra personaIdSerializer;
        private zkzus emailAddressSerializer;
		#endregion



		#region Constructors

		public static lfbpa zqbfb(string elementName)
		{
			lfbpa serializer = ishkr.iscur<lfbpa>(elementName);
			if (serializer == null)
			{
				serializer = new lfbpa(elementName);
				ishkr.tznpd(serializer);
			}
			return serializer;
		}

		public lfbpa(string elementName) : base(elementName)
		{
			baseSerializer = szlxy.lyuhc(null);
		}

		#endregion


		#region Serialization

		public override void mtkvd(XmlReader r, vnnpx target)
		{
			bool advance = gzoxv(r);
			if (advance)
				mpjoc(r);

			do
			{
				if (r.NodeType == XmlNodeType.Element || r.NodeType == XmlNodeType.Attribute)
					switch (r.LocalName)
					{
						case "PersonaId":
							personaIdSerializer = wrgra.sdukf("PersonaId");
							// ReadSubtree gives the nested serializer a reader that ends with this
							// PersonaId element, so its psqsz sees only that content. jkkwj then
							// gets the outer reader and the same name.
							target.zpuvu = personaIdSerializer.psqsz(r.ReadSubtree());
							jkkwj(r, "PersonaId");
							break;
						case "EmailAddress":
							emailAddressSerializer = zkzus.ziicp("EmailAddress");
							target.ljapg = emailAddressSerializer.psqsz(r.ReadSubtree());
							jkkwj(r, "EmailAddress");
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
