/*
 * Reads a NAJ from XML, handling Members and Owners elements itself and forwarding every other
 * element or attribute node to a CKR reader. Each of those two elements is read through a subtree
 * reader, where every IdentityDetails child is parsed by an FKR reader into a QTJ. The collected
 * QTJ values become result.J and result.D. identityReader is not set in the constructor and stays
 * null until the first IdentityDetails child is met.
 */
namespace Rebex.Exchange
{
	internal class GetDelegateOperationXmlReader : PA<NAJ>
	{
		private CKR commonReader;


		private FKR identityReader;


		public GetDelegateOperationXmlReader(string name) : base(name)
		{
			commonReader = CKR.MH(null);
		}

		public static GetDelegateOperationXmlReader GetInstance(string name)
		{
			GetDelegateOperationXmlReader instance = AA.N<GetDelegateOperationXmlReader>(name);
			if (instance == null)
			{
				instance = new GetDelegateOperationXmlReader(name);
				AA.A(instance);
			}
			return instance;
		}

		public override void FH(System.Xml.XmlReader reader, NAJ result)
		{
			if (this.CH(reader))
			{
				this.YH(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Members":
							// ReadSubtree confines the inner loop to the Members element and its
							// descendants.
							System.Xml.XmlReader membersReader = reader.ReadSubtree();
							System.Collections.Generic.List<QTJ> members = new System.Collections.Generic.List<QTJ>();
							while (this.TH(membersReader))
							{
								if (reader.NodeType == System.Xml.XmlNodeType.Element)
								{
									if (membersReader.LocalName == "IdentityDetails")
									{
										// A fresh FKR is obtained for each IdentityDetails child
										// and replaces the previous one in identityReader.
										this.identityReader = FKR.MH("IdentityDetails");
										members.Add(this.identityReader.FH(membersReader.ReadSubtree()));
										this.ZH(reader, "IdentityDetails");
									}
								}
								this.YH(membersReader);
							}
							// The array replaces whatever result.J held. A Members element with no
							// IdentityDetails children yields an empty array, and a second Members
							// element overwrites the first.
							result.J = members.ToArray();
							break;
						case "Owners":
							System.Xml.XmlReader ownersReader = reader.ReadSubtree();
							System.Collections.Generic.List<QTJ> owners = new System.Collections.Generic.List<QTJ>();
							while (this.TH(ownersReader))
							{
								if (reader.NodeType == System.Xml.XmlNodeType.Element)
								{
									if (ownersReader.LocalName == "IdentityDetails")
									{
										this.identityReader = FKR.MH("IdentityDetails");
										owners.Add(this.identityReader.FH(ownersReader.ReadSubtree()));
										this.ZH(reader, "IdentityDetails");
									}
								}
								this.YH(ownersReader);
							}
							// Owners follows the same steps as Members but stores its array in
							// result.D.
							result.D = owners.ToArray();
							break;
						default:
							commonReader.FH(reader, (WNJ) result);
							break;
					}
				}
				if (this.DH)
				{
					this.YH(reader);
				}
			}
			while (this.NH(reader));
		}
	}
}
