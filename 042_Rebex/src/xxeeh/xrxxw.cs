/*
 * Reads an XML element into a dckqa target. AttachmentShape is parsed by an ntrvq serializer into
 * eejvg, and the AttachmentIds wrapper becomes a vcuvd array in gzeto, using the same sctcz
 * serializer as etwxi. Other elements and attributes fall to the szlxy serializer. ayvza returns
 * the instance ishkr knows for the element name, creating and registering one when it is absent.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace xxeeh
{
	internal class xrxxw : qcrqy<dckqa>
	{
		#region Variables

		private szlxy baseSerializer;
        private ntrvq attachmentShapeSerializer;
        private sctcz attachmentIdSerializer;
		
		#endregion



		#region Constructors

		public static xrxxw ayvza(string elementName)
		{
			xrxxw serializer = ishkr.iscur<xrxxw>(elementName);
			if (serializer == null)
			{
				serializer = new xrxxw(elementName);
				ishkr.tznpd(serializer);
			}
			return serializer;
		}

		public xrxxw(string elementName) : base(elementName)
		{
			baseSerializer = szlxy.lyuhc(null);
		}

		#endregion



		#region Serialization

		public override void mtkvd(XmlReader r, dckqa target)
		{
			// When gzoxv returns true, mpjoc is called once before the first pass; the loop then
			// repeats while tlkha(r) is true.
			bool advance = gzoxv(r);
			if (advance)
				mpjoc(r);

			do
			{
				if (r.NodeType == XmlNodeType.Element || r.NodeType == XmlNodeType.Attribute)
					switch (r.LocalName)
					{
						case "AttachmentShape":
							attachmentShapeSerializer = ntrvq.kchnd("AttachmentShape");
							target.eejvg = attachmentShapeSerializer.psqsz(r.ReadSubtree());
							jkkwj(r, "AttachmentShape");
							break;

						case "AttachmentIds":
							XmlReader subtree = r.ReadSubtree();
							List<vcuvd> vcuvdBuffer = new List<vcuvd>();
							while (qrwkp(subtree))
							{
								if (r.NodeType == XmlNodeType.Element)
									switch (subtree.LocalName)
									{
										case "AttachmentId":
											attachmentIdSerializer = sctcz.kwhsw("AttachmentId");
											vcuvdBuffer.Add(attachmentIdSerializer.psqsz(subtree.ReadSubtree()));
											jkkwj(r, "AttachmentId");
											break;
									}

								mpjoc(subtree);
							}
							// Only AttachmentId children are kept, in document order. An
							// AttachmentIds with none gives gzeto an empty array, while without
							// that element gzeto is not assigned here.
							target.gzeto = vcuvdBuffer.ToArray();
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
