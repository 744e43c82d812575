/*
 * Reads an XML element into an hwdsa target. ParentItemId is parsed by a wrgra serializer into
 * sxpxc, the Attachments wrapper becomes a gbfly array built from FileAttachment and
 * ItemAttachment children, and other elements or attributes go to the szlxy serializer. oonyw
 * hands out the instance, looking it up in ishkr by element name before constructing and
 * registering a new one.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace xxeeh
{
	internal class qzoni : qcrqy<hwdsa>
	{
		#region Variables

		private szlxy baseSerializer;
        private wrgra parentItemIdSerializer;
        private jllwp fileAttachmentSerializer;
        private fwhan itemAttachmentSerializer;
		
		#endregion



		#region Constructors

		public static qzoni oonyw(string elementName)
		{
			qzoni serializer = ishkr.iscur<qzoni>(elementName);
			if (serializer == null)
			{
				serializer = new qzoni(elementName);
				ishkr.tznpd(serializer);
			}
			return serializer;
		}

		public qzoni(string elementName) : base(elementName)
		{
			baseSerializer = szlxy.lyuhc(null);
		}

		#endregion


		
		#region Serialization

		public override void mtkvd(XmlReader r, hwdsa target)
		{
			bool advance = gzoxv(r);
			if (advance)
				mpjoc(r);

			do
			{
				if (r.NodeType == XmlNodeType.Element || r.NodeType == XmlNodeType.Attribute)
					switch (r.LocalName)
					{
						case "ParentItemId":
							parentItemIdSerializer = wrgra.sdukf("ParentItemId");
							// wrgra is the same serializer type lfbpa uses for PersonaId, here
							// fetched under the name ParentItemId.
							target.sxpxc = parentItemIdSerializer.psqsz(r.ReadSubtree());
							jkkwj(r, "ParentItemId");
							break;

						case "Attachments":
							XmlReader subtree = r.ReadSubtree();
							List<gbfly> gbflyBuffer = new List<gbfly>();
							while (qrwkp(subtree))
							{
								if (r.NodeType == XmlNodeType.Element)
									switch (subtree.LocalName)
									{
										case "FileAttachment":
											fileAttachmentSerializer = jllwp.jmybp("FileAttachment");
											// File and item attachments share one list in the
											// order they occur. Each psqsz result is cast to
											// gbfly, and the cast throws InvalidCastException if
											// the result is not one.
											gbflyBuffer.Add((gbfly)fileAttachmentSerializer.psqsz(subtree.ReadSubtree()));
											jkkwj(r, "FileAttachment");
											break;
										case "ItemAttachment":
											itemAttachmentSerializer = fwhan.ogchp("ItemAttachment");
											gbflyBuffer.Add((gbfly)itemAttachmentSerializer.psqsz(subtree.ReadSubtree()));
											jkkwj(r, "ItemAttachment");
											break;
									}

								mpjoc(subtree);
							}
							// Children with other names are skipped. An Attachments element
							// without file or item attachments gives bcsbr an empty array.
							target.bcsbr = gbflyBuffer.ToArray();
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
