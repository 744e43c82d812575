/*
 * Reads an XML request body into an frelz object. GetOrCreate returns the instance that
 * nddso.peips finds for the name, or builds a new one and passes it to nddso.qovip. uyzam walks
 * the reader node by node. DelegateUsers children become an array of pcigr, and
 * DeliverMeetingRequests text is converted with cvkoe.btqku. Every other element or attribute goes
 * to the vaksn fallback reader's agprq.
 */
using System;
using Rebex;
using Rebex.Net;

namespace alvodor
{
	internal class AddDelegateRequestReader : loqhh<frelz>
	{
		public static AddDelegateRequestReader GetOrCreate(string name)
		{
			AddDelegateRequestReader instance = nddso.peips<AddDelegateRequestReader>(name);
			// A new reader is built and passed to qovip only when peips returns null for this
			// name.
			if (instance == null)
			{
				instance = new AddDelegateRequestReader(name);
				nddso.qovip(instance);
			}
			return instance;
		}

		/// <summary>
		/// The fallback reader is created once per instance, with a null argument, and receives
		/// every name that uyzam does not match.
		/// </summary>
		public AddDelegateRequestReader(string name) : base(name)
		{
			this.baseReader = vaksn.zpmov(null);
		}

		public override void uyzam(global::System.Xml.XmlReader reader, frelz request)
		{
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
						// Each DelegateUser child is parsed from its own subtree. The list is
						// turned into an array even when nothing matched, so ovtlt is then an
						// empty array rather than null.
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
						request.ovtlt = items.ToArray();
					}
					else if (localName == "DeliverMeetingRequests")
					{
						// An empty element leaves fvoaq and zrhar unchanged. Otherwise Read moves
						// onto the content node, and zrhar becomes true only together with a
						// converted value.
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value = reader.Value;
							request.fvoaq = cvkoe.btqku(value);
							request.zrhar = true;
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
