/*
 * Fills the permission fields that AJN and LJN share. Its XC is a plain method taking IBX, so
 * those classes pass their own DCX or SBX targets to it. UserId goes to an RWN subtree reader.
 * Five booleans and two GYN-converted values are each stored with a companion flag, and unmatched
 * nodes are ignored.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
	internal class JJN : Rebex.Exchange.CM
	{
		private Rebex.Exchange.RWN userIdReader;

		public JJN(string name) : base(name)
		{
		}

		public static Rebex.Exchange.JJN HC(string name)
		{
			Rebex.Exchange.JJN instance;
			instance = Rebex.Exchange.BM.A<Rebex.Exchange.JJN>(name);
			if (instance == null)
			{
				instance = new Rebex.Exchange.JJN(name);
				Rebex.Exchange.BM.V(instance);
			}
			return instance;
		}

		/// <summary>
		/// AJN.XC and LJN.XC call this from their default branch, with the reader on a node they
		/// did not recognise.
		/// </summary>
		public void XC(XmlReader reader, Rebex.Exchange.IBX target)
		{
			if (WC(reader))
			{
				JC(reader);
			}
			bool hasMore;
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "UserId":
							{
								userIdReader = Rebex.Exchange.RWN.HC("UserId");
								target.D = userIdReader.XC(reader.ReadSubtree());
								LC(reader, "UserId");
								break;
							}

						case "CanCreateItems":
							{
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									string canCreateItems;
									canCreateItems = reader.Value;
									// Every boolean here follows the same pattern: the value goes
									// to one field and true to its partner (N/T, O/J, L/A, V/R,
									// U/B). An empty element such as <CanCreateItems/> changes
									// neither.
									target.N = System.Convert.ToBoolean(canCreateItems);
									target.T = true;
								}
								break;
							}

						case "CanCreateSubFolders":
							{
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									string canCreateSubFolders;
									canCreateSubFolders = reader.Value;
									target.O = System.Convert.ToBoolean(canCreateSubFolders);
									target.J = true;
								}
								break;
							}

						case "IsFolderOwner":
							{
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									string isFolderOwner;
									isFolderOwner = reader.Value;
									target.L = System.Convert.ToBoolean(isFolderOwner);
									target.A = true;
								}
								break;
							}

						case "IsFolderVisible":
							{
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									string isFolderVisible;
									isFolderVisible = reader.Value;
									target.V = System.Convert.ToBoolean(isFolderVisible);
									target.R = true;
								}
								break;
							}

						case "IsFolderContact":
							{
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									string isFolderContact;
									isFolderContact = reader.Value;
									target.U = System.Convert.ToBoolean(isFolderContact);
									target.B = true;
								}
								break;
							}

						case "EditItems":
							{
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									string editItems;
									editItems = reader.Value;
									// EditItems and DeleteItems both go through GYN.D, flagged by
									// M and Q respectively.
									target.C = Rebex.Exchange.GYN.D(editItems);
									target.M = true;
								}
								break;
							}

						case "DeleteItems":
							{
								if (!reader.IsEmptyElement)
								{
									bool wasRead;
									wasRead = reader.Read();
									string deleteItems;
									deleteItems = reader.Value;
									target.Z = Rebex.Exchange.GYN.D(deleteItems);
									target.Q = true;
								}
								break;
							}

						// Names not listed above are ignored and the loop moves on.
						default:
							{
								break;
							}
					}
				}
				if (OC)
				{
					JC(reader);
				}
				hasMore = VC(reader);
			}
			while (hasMore);
		}
	}
}
