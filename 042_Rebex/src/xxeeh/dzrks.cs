/*
 * Reads an XML element into an eltol. DelegateUsers children become an array of yvkjp items parsed
 * by dcqqw, and DeliverMeetingRequests text is converted by dfbvh.hcmtu. Every other element or
 * attribute is forwarded to the shared qfgdn reader. Instances are cached per element name through
 * ishkr.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace xxeeh
{
	internal class dzrks : qcrqy<eltol>
	{
		private qfgdn mailboxReader;
		private dcqqw delegateUserSerializer;

		/// <summary>
		/// Returns the instance ishkr holds for elementName, and creates and registers a new one
		/// only when that lookup yields null.
		/// </summary>
		public static dzrks vekbl(string elementName)
		{
			dzrks result;
			if ((result = ishkr.iscur<dzrks>(elementName)) == null)
			{
				ishkr.tznpd(result = new dzrks(elementName));
			}
			return result;
		}
		
		public dzrks(string elementName)
			: base(elementName)
		{
			mailboxReader = qfgdn.csxyf(null);
		}
		
		public override void mtkvd(XmlReader reader, eltol target)
		{
			if (gzoxv(reader))
			{
				mpjoc(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					if (localName == "DelegateUsers")
					{
						System.Xml.XmlReader subtreeReader = reader.ReadSubtree();
						List<yvkjp> list = new List<yvkjp>();
						while (qrwkp(subtreeReader))
						{
							if (reader.NodeType == XmlNodeType.Element && subtreeReader.LocalName == "DelegateUser")
							{
								delegateUserSerializer = dcqqw.jmfhb("DelegateUser");
								list.Add(delegateUserSerializer.psqsz(subtreeReader.ReadSubtree()));
								jkkwj(reader, "DelegateUser");
							}
							mpjoc(subtreeReader);
						}
						// Only DelegateUser children are added, so a DelegateUsers element without
						// them stores an empty array rather than null.
						target.fqavh = list.ToArray();
					}
					else if (localName == "DeliverMeetingRequests")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value = reader.Value;
							target.qdisr = dfbvh.hcmtu(value);
							target.bpmdk = true;
						}
					}
					else
					{
						mailboxReader.ybhui(reader, target);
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
