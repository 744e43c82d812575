/*
 * Reads an XML element into a mkoul. DelegateUsers children become a yvkjp array parsed by dcqqw,
 * and DeliverMeetingRequests text is converted by dfbvh.hcmtu. All remaining elements and
 * attributes are passed to the cached qfgdn reader. Instances are shared per element name through
 * ishkr.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace xxeeh
{
	internal class nvqxs : qcrqy<mkoul>
	{
		private qfgdn mailboxReader;
		private dcqqw delegateUserSerializer;

		public static nvqxs kdyxb(string elementName)
		{
			nvqxs result;
			if ((result = ishkr.iscur<nvqxs>(elementName)) == null)
			{
				ishkr.tznpd(result = new nvqxs(elementName));
			}
			return result;
		}
		
		public nvqxs(string elementName)
			: base(elementName)
		{
			mailboxReader = qfgdn.csxyf(null);
		}
		
		/// <summary>
		/// Both elements are optional. If DelegateUsers is absent, jyyll is left untouched, and
		/// mgtua changes only when a non-empty DeliverMeetingRequests is read, so callers can tell
		/// a parsed value from a missing one.
		/// </summary>
		public override void mtkvd(XmlReader reader, mkoul target)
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
						target.jyyll = list.ToArray();
					}
					else if (localName == "DeliverMeetingRequests")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value = reader.Value;
							target.cmzfj = dfbvh.hcmtu(value);
							target.mgtua = true;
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
