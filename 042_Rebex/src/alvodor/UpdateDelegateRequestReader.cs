/*
 * Fills an efqos request from XML with the same handling as the add-delegate reader. DelegateUsers
 * children named DelegateUser become a pcigr array in mryka. DeliverMeetingRequests is converted
 * by cvkoe.btqku, with gckjg marking that it was read. Other names go to the vaksn fallback's
 * agprq.
 */
using System;
using Rebex;
using Rebex.Net;

namespace alvodor
{
	internal class UpdateDelegateRequestReader : loqhh<efqos>
	{
		public static UpdateDelegateRequestReader GetOrCreate(string name)
		{
			UpdateDelegateRequestReader instance = nddso.peips<UpdateDelegateRequestReader>(name);
			if (instance == null)
			{
				instance = new UpdateDelegateRequestReader(name);
				nddso.qovip(instance);
			}
			return instance;
		}

		public UpdateDelegateRequestReader(string name) : base(name)
		{
			this.baseReader = vaksn.zpmov(null);
		}

		public override void uyzam(global::System.Xml.XmlReader reader, efqos request)
		{
			// qqgqu decides whether uzcoh runs once before the first node is examined.
			if (this.qqgqu(reader))
			{
				uzcoh(reader);
			}
			do
			{
				if (reader.NodeType == global::System.Xml.XmlNodeType.Element || reader.NodeType == global::System.Xml.XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					if (localName == "DelegateUsers")
					{
						global::System.Xml.XmlReader subtree = reader.ReadSubtree();
						global::System.Collections.Generic.List<pcigr> items = new global::System.Collections.Generic.List<pcigr>();
						// DelegateUser children are parsed one subtree at a time, and other
						// children are skipped by uzcoh. mryka is an empty array when none match.
						while (stmtu(subtree))
						{
							if (reader.NodeType == global::System.Xml.XmlNodeType.Element && subtree.LocalName == "DelegateUser")
							{
								this.delegateUserReader = mzmgu.pjqci("DelegateUser");
								items.Add(this.delegateUserReader.vccpr(subtree.ReadSubtree()));
								uugem(reader, "DelegateUser");
							}
							uzcoh(subtree);
						}
						request.mryka = items.ToArray();
					}
					else if (localName == "DeliverMeetingRequests")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value = reader.Value;
							request.grqny = cvkoe.btqku(value);
							// gckjg is set only after a non-empty element has been converted, so
							// an empty or missing element leaves both grqny and gckjg unchanged.
							request.gckjg = true;
						}
					}
					else
					{
						this.baseReader.agprq(reader, request);
					}
				}
				if (ibdvv)
				{
					uzcoh(reader);
				}
			}
			while (ovvrv(reader));
		}

		private vaksn baseReader;

		private mzmgu delegateUserReader;
	}
}
