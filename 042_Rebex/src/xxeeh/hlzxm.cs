/*
 * Reads an XML element into a pytoz target. ExternalDirectoryObjectId text goes to afuuh, and all
 * other elements or attributes are passed to the serializer from szlxy.lyuhc(null). xmhey reuses
 * the instance ishkr returns for the element name or registers a new one.
 */
using System;
using System.Xml;

namespace xxeeh
{
	internal class hlzxm : qcrqy<pytoz>
	{
		#region Variables

		private szlxy baseSerializer;
		#endregion



		#region Constructors

		public static hlzxm xmhey(string elementName)
		{
			hlzxm serializer = ishkr.iscur<hlzxm>(elementName);
			if (serializer == null)
			{
				serializer = new hlzxm(elementName);
				ishkr.tznpd(serializer);
			}
			return serializer;
		}

		public hlzxm(string elementName) : base(elementName)
		{
			baseSerializer = szlxy.lyuhc(null);
		}

		#endregion


		#region Serialization

		public override void mtkvd(XmlReader r, pytoz target)
		{
			bool advance = gzoxv(r);
			if (advance)
				mpjoc(r);

			do
			{
				if (r.NodeType == XmlNodeType.Element || r.NodeType == XmlNodeType.Attribute)
					switch (r.LocalName)
					{
						case "ExternalDirectoryObjectId":
							// An empty ExternalDirectoryObjectId leaves afuuh unassigned.
							// Otherwise Read steps onto the child node, so
							// <ExternalDirectoryObjectId>abc</ExternalDirectoryObjectId> stores
							// abc.
							if (r.IsEmptyElement)
								break;

							r.Read();
							string objectId = r.Value;
							target.afuuh = objectId;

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
