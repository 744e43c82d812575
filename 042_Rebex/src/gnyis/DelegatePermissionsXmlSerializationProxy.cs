/*
 * Reads a delegate permission set from XML into an eqjqd, one boolean field per known element
 * name, and passes over unknown names. GetInstance returns whatever ldtsy.mchvn finds for the
 * element name; only when that is null does it build a proxy and register it with ldtsy.pqxye.
 */
using System;
using System.Xml;

namespace gnyis
{
	internal class DelegatePermissionsXmlSerializationProxy : zfvls<eqjqd>
	{
		
		public static DelegatePermissionsXmlSerializationProxy GetInstance(string elementName)
		{
			DelegatePermissionsXmlSerializationProxy proxy = ldtsy.mchvn<DelegatePermissionsXmlSerializationProxy>(elementName);
			if (proxy == null)
			{
				proxy = new DelegatePermissionsXmlSerializationProxy(elementName);
				ldtsy.pqxye(proxy);
			}
			return proxy;
		}

		
		public DelegatePermissionsXmlSerializationProxy(string elementName)
			: base(elementName)
		{
		}

		
		public override void sblzi(XmlReader reader, eqjqd target)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					switch (localName)
					{
					case "CreateAssociated":
						if (reader.IsEmptyElement)
						{
							break;
						}
						// Read steps from the start tag onto its text node. Convert.ToBoolean
						// accepts true or false in any letter case and throws FormatException on
						// other text, so an empty element is skipped above and the field keeps its
						// value.
						reader.Read();
						target.jsazl = Convert.ToBoolean(reader.Value);
						break;
					case "CreateContents":
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						target.yfpdq = Convert.ToBoolean(reader.Value);
						break;
					case "CreateHierarchy":
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						target.peeyh = Convert.ToBoolean(reader.Value);
						break;
					case "Delete":
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						target.hezed = Convert.ToBoolean(reader.Value);
						break;
					case "Modify":
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						target.kaxzh = Convert.ToBoolean(reader.Value);
						break;
					case "Read":
						if (reader.IsEmptyElement)
						{
							break;
						}
						reader.Read();
						target.egxvd = Convert.ToBoolean(reader.Value);
						break;
					case "ViewPrivateItems":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							target.knlyz = Convert.ToBoolean(reader.Value);
							// ViewPrivateItems is the only element here that also sets qfsmf
							// alongside its value.
							target.qfsmf = true;
						}
						break;
					}
				}
				if (rvymr)
				{
					dspjo(reader);
				}
			}
			while (kqgdt(reader));
		}
	}
}
