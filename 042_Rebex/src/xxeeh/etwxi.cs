/*
 * Reads an XML element into a gfsau target. AttachmentId children of an AttachmentIds wrapper
 * become the vcuvd array nrxmh, and every other element or attribute is handed to a szlxy
 * serializer.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace xxeeh
{
	internal class etwxi : qcrqy<gfsau>
	{
		#region Variables

		private szlxy baseSerializer;
        private sctcz attachmentIdSerializer;
		
		#endregion



		#region Constructors

		/// <summary>
		/// Returns the instance ishkr.iscur finds for elementName. Only when that is null is a new
		/// one built and passed to ishkr.tznpd before being returned.
		/// </summary>
		public static etwxi nsaej(string elementName)
		{
			etwxi serializer = ishkr.iscur<etwxi>(elementName);
			if (serializer == null)
			{
				serializer = new etwxi(elementName);
				ishkr.tznpd(serializer);
			}
			return serializer;
		}

		public etwxi(string elementName) : base(elementName)
		{
			baseSerializer = szlxy.lyuhc(null);
		}

		#endregion


		
		#region Serialization

		public override void mtkvd(XmlReader r, gfsau target)
		{
			bool advance = gzoxv(r);
			if (advance)
				mpjoc(r);

			do
			{
				if (r.NodeType == XmlNodeType.Element || r.NodeType == XmlNodeType.Attribute)
					switch (r.LocalName)
					{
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
							// The array follows document order. An AttachmentIds wrapper without
							// AttachmentId children yields an empty array rather than null.
							target.nrxmh = vcuvdBuffer.ToArray();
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
