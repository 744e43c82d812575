/*
 * Fills a zfebf request from XML, using the same peips-or-construct GetOrCreate as the other
 * request readers. uyzam dispatches on each element or attribute name. SourceIds collects
 * alternate IDs of three element kinds into one bhnfi array. DestinationFormat is read as a string
 * and converted by gkmbz.yfcnd. Anything else is passed to the udmmu fallback's dlrkl.
 */
using System;
using Rebex;
using Rebex.Net;

namespace alvodor
{
	internal class ConvertIdRequestReader : loqhh<zfebf>
	{
		public static ConvertIdRequestReader GetOrCreate(string name)
		{
			ConvertIdRequestReader instance = nddso.peips<ConvertIdRequestReader>(name);
			if (instance == null)
			{
				instance = new ConvertIdRequestReader(name);
				nddso.qovip(instance);
			}
			return instance;
		}

		public ConvertIdRequestReader(string name) : base(name)
		{
			// The fallback is built once per instance and handles every name not matched below.
			this.baseReader = udmmu.nxekt(null);
		}

		public override void uyzam(global::System.Xml.XmlReader reader, zfebf request)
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
					if (localName == "SourceIds")
					{
						global::System.Xml.XmlReader subtree = reader.ReadSubtree();
						global::System.Collections.Generic.List<bhnfi> items = new global::System.Collections.Generic.List<bhnfi>();
						// Children are read in document order, so AlternateId,
						// AlternatePublicFolderId and AlternatePublicFolderItemId entries can be
						// mixed in the one list. Each kind has its own child reader, and children
						// with any other name add nothing before uzcoh moves on.
						while (stmtu(subtree))
						{
							if (reader.NodeType == global::System.Xml.XmlNodeType.Element)
							{
								string localName2 = subtree.LocalName;
								if (localName2 != null)
								{
									if (localName2 == "AlternateId")
									{
										this.alternateIdReader = aehwa.guowd("AlternateId");
										items.Add(this.alternateIdReader.vccpr(subtree.ReadSubtree()));
										uugem(reader, "AlternateId");
									}
									else if (localName2 == "AlternatePublicFolderId")
									{
										this.alternatePublicFolderIdReader = axwlb.jxufi("AlternatePublicFolderId");
										items.Add(this.alternatePublicFolderIdReader.vccpr(subtree.ReadSubtree()));
										uugem(reader, "AlternatePublicFolderId");
									}
									else if (localName2 == "AlternatePublicFolderItemId")
									{
										this.alternatePublicFolderItemIdReader = raxpq.cwztp("AlternatePublicFolderItemId");
										items.Add(this.alternatePublicFolderItemIdReader.vccpr(subtree.ReadSubtree()));
										uugem(reader, "AlternatePublicFolderItemId");
									}
								}
							}
							uzcoh(subtree);
						}
						// Assigned even when nothing matched, which gives an empty array rather
						// than null.
						request.iohoq = items.ToArray();
					}
					else if (localName == "DestinationFormat")
					{
						// ReadContentAsString takes the content of the current node in one call,
						// instead of the Read-then-Value steps used for other scalar fields in
						// these readers.
						string text = reader.ReadContentAsString();
						request.dgiro = gkmbz.yfcnd(text);
					}
					else
					{
						this.baseReader.dlrkl(reader, request);
					}
				}
				if (ibdvv)
				{
					uzcoh(reader);
				}
			}
			while (ovvrv(reader));
		}

		private udmmu baseReader;

		private aehwa alternateIdReader;

		private axwlb alternatePublicFolderIdReader;

		private raxpq alternatePublicFolderItemIdReader;
	}
}
