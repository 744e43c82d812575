/*
 * Fills the folder fields that HJN, KJN and OJN share: ids, class, display name, counts, extended
 * properties, managed-folder information, effective rights, the distinguished id and two retention
 * tags. Its XC takes ZBX and is called from those readers' default branches with their own
 * targets. Extended properties accumulate across the loop and are written to R once it ends.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Rebex.Exchange
{
	internal class XJN : Rebex.Exchange.CM
	{
		/// <summary>
		/// Used for both FolderId and ParentFolderId, fetched under each name in turn.
		/// </summary>
		private Rebex.Exchange.OQ folderIdReader;
		private Rebex.Exchange.GY extendedPropertyReader;
		private Rebex.Exchange.VJN managedFolderInfoReader;
		private Rebex.Exchange.PNN effectiveRightsReader;
		private Rebex.Exchange.OTN retentionTagReader;

		public XJN(string name) : base(name)
		{
		}

		public static Rebex.Exchange.XJN HC(string name)
		{
			Rebex.Exchange.XJN instance;
			instance = Rebex.Exchange.BM.A<Rebex.Exchange.XJN>(name);
			if (instance == null)
			{
				instance = new Rebex.Exchange.XJN(name);
				Rebex.Exchange.BM.V(instance);
			}
			return instance;
		}

		public void XC(XmlReader reader, Rebex.Exchange.ZBX target)
		{
			if (WC(reader))
			{
				JC(reader);
			}
			System.Collections.Generic.List<Rebex.Exchange.AWX> extendedProperties;
			// HJN, KJN and OJN call this from their default branch, possibly several times for one
			// target. So existing R entries are copied first and new ones appended. Example: R
			// with one property plus two ExtendedProperty elements ends with three.
			if (target.R == null)
			{
				extendedProperties = new System.Collections.Generic.List<Rebex.Exchange.AWX>();
			}
			else
			{
				extendedProperties = new System.Collections.Generic.List<Rebex.Exchange.AWX>(target.R);
			}
			bool hasMore;
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "FolderId":
							{
								folderIdReader = Rebex.Exchange.OQ.HC("FolderId");
								// FolderId fills D and ParentFolderId fills N, both through OQ
								// readers.
								target.D = folderIdReader.XC(reader.ReadSubtree());
								LC(reader, "FolderId");
								break;
							}

						case "ParentFolderId":
							{
								folderIdReader = Rebex.Exchange.OQ.HC("ParentFolderId");
								target.N = folderIdReader.XC(reader.ReadSubtree());
								LC(reader, "ParentFolderId");
								break;
							}

						case "FolderClass":
							{
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									string folderClass;
									folderClass = reader.Value;
									target.T = folderClass;
								}
								break;
							}

						case "DisplayName":
							{
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									string displayName;
									displayName = reader.Value;
									target.O = displayName;
								}
								break;
							}

						case "TotalCount":
							{
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									string totalCount;
									totalCount = reader.Value;
									// TotalCount goes to J with flag L, and ChildFolderCount to A
									// with flag V. "12" gives 12, and empty or non-numeric text
									// throws FormatException.
									target.J = System.Convert.ToInt32(totalCount);
									target.L = true;
								}
								break;
							}

						case "ChildFolderCount":
							{
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									string childFolderCount;
									childFolderCount = reader.Value;
									target.A = System.Convert.ToInt32(childFolderCount);
									target.V = true;
								}
								break;
							}

						case "ExtendedProperty":
							{
								extendedPropertyReader = Rebex.Exchange.GY.HC("ExtendedProperty");
								// ExtendedProperty is the one repeating element here; results are
								// added, not assigned, so every occurrence is kept in order.
								extendedProperties.Add(extendedPropertyReader.XC(reader.ReadSubtree()));
								LC(reader, "ExtendedProperty");
								break;
							}

						case "ManagedFolderInformation":
							{
								managedFolderInfoReader = Rebex.Exchange.VJN.HC("ManagedFolderInformation");
								target.U = managedFolderInfoReader.XC(reader.ReadSubtree());
								LC(reader, "ManagedFolderInformation");
								break;
							}

						case "EffectiveRights":
							{
								effectiveRightsReader = Rebex.Exchange.PNN.HC("EffectiveRights");
								target.B = effectiveRightsReader.XC(reader.ReadSubtree());
								LC(reader, "EffectiveRights");
								break;
							}

						case "DistinguishedFolderId":
							{
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									string distinguishedId;
									distinguishedId = reader.Value;
									// BMN.D converts the text into C, and M marks that C was set.
									target.C = Rebex.Exchange.BMN.D(distinguishedId);
									target.M = true;
								}
								break;
							}

						case "PolicyTag":
							{
								retentionTagReader = Rebex.Exchange.OTN.HC("PolicyTag");
								// PolicyTag and ArchiveTag both use OTN readers and land in Z and
								// Q respectively.
								target.Z = retentionTagReader.XC(reader.ReadSubtree());
								LC(reader, "PolicyTag");
								break;
							}

						case "ArchiveTag":
							{
								retentionTagReader = Rebex.Exchange.OTN.HC("ArchiveTag");
								target.Q = retentionTagReader.XC(reader.ReadSubtree());
								LC(reader, "ArchiveTag");
								break;
							}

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
			// Written even when nothing matched, so after any call R is an array, possibly empty,
			// never null.
			target.R = extendedProperties.ToArray();
		}
	}
}
