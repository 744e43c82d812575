/*
 * Reads an XML element into an hetly target. QueryString text is copied directly, and
 * PersonaShape, IndexedPageItemView, Restriction, AggregationRestriction and ParentFolderId are
 * each parsed by a dedicated serializer from a bounded subtree reader. SortOrder becomes a byllj
 * array of FieldOrder entries, and anything else is given to the szlxy serializer. Each nested
 * serializer is fetched by element name just before use and kept in a field.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace xxeeh
{
	internal class qkman : qcrqy<hetly>
	{
		#region Variables

		private szlxy baseSerializer;
        private tozeb personaShapeSerializer;
        private haudk indexedPageItemViewSerializer;
        private owbpd restrictionSerializer;
        private cysrc fieldOrderSerializer;
        private futtj parentFolderIdSerializer;
		
		#endregion



		#region Constructors

		/// <summary>
		/// Reuses the instance ishkr.iscur returns for elementName, or creates one and registers it
		/// through ishkr.tznpd.
		/// </summary>
		public static qkman gallm(string elementName)
		{
			qkman serializer = ishkr.iscur<qkman>(elementName);
			if (serializer == null)
			{
				serializer = new qkman(elementName);
				ishkr.tznpd(serializer);
			}
			return serializer;
		}

		public qkman(string elementName) : base(elementName)
		{
			baseSerializer = szlxy.lyuhc(null);
		}

		#endregion


		#region Serialization

		public override void mtkvd(XmlReader r, hetly target)
		{
			bool advance = gzoxv(r);
			if (advance)
				mpjoc(r);

			do
			{
				if (r.NodeType == XmlNodeType.Element || r.NodeType == XmlNodeType.Attribute)
					switch (r.LocalName)
					{
						case "QueryString":
							// An empty QueryString leaves mswrg unassigned; otherwise the
							// following node's Value, normally the text, becomes mswrg.
							if (r.IsEmptyElement)
								break;

							r.Read();
							string query = r.Value;
							target.mswrg = query;

							break;
						case "PersonaShape":
							personaShapeSerializer = tozeb.jurtx("PersonaShape");
							target.laqtu = personaShapeSerializer.psqsz(r.ReadSubtree());
							jkkwj(r, "PersonaShape");
							break;
						case "IndexedPageItemView":
							indexedPageItemViewSerializer = haudk.fofxl("IndexedPageItemView");
							target.tlfue = indexedPageItemViewSerializer.psqsz(r.ReadSubtree());
							jkkwj(r, "IndexedPageItemView");
							break;
						case "Restriction":
							restrictionSerializer = owbpd.jizns("Restriction");
							target.rvtlm = restrictionSerializer.psqsz(r.ReadSubtree());
							jkkwj(r, "Restriction");
							break;
						case "AggregationRestriction":
							// The owbpd serializer type handles both restriction kinds, fetched
							// under different element names. Restriction fills rvtlm and
							// AggregationRestriction fills ehzep, and restrictionSerializer keeps
							// whichever was fetched last.
							restrictionSerializer = owbpd.jizns("AggregationRestriction");
							target.ehzep = restrictionSerializer.psqsz(r.ReadSubtree());
							jkkwj(r, "AggregationRestriction");
							break;
						case "SortOrder":
							XmlReader subtree = r.ReadSubtree();
							List<byllj> bylljBuffer = new List<byllj>();
							while (qrwkp(subtree))
							{
								if (r.NodeType == XmlNodeType.Element)
									switch (subtree.LocalName)
									{
										case "FieldOrder":
											fieldOrderSerializer = cysrc.lfljp("FieldOrder");
											bylljBuffer.Add(fieldOrderSerializer.psqsz(subtree.ReadSubtree()));
											jkkwj(r, "FieldOrder");
											break;
									}

								mpjoc(subtree);
							}
							// FieldOrder entries stay in document order. A SortOrder with none of
							// them puts an empty array in votfi.
							target.votfi = bylljBuffer.ToArray();
							break;

						case "ParentFolderId":
							parentFolderIdSerializer = futtj.pbarn("ParentFolderId");
							target.xuvgg = parentFolderIdSerializer.psqsz(r.ReadSubtree());
							jkkwj(r, "ParentFolderId");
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
