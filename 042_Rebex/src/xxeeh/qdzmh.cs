/*
 * Reads an XML element into an iyrba target field by field. ParentFolderIds becomes an xyjsa
 * array; UnresolvedEntry, ReturnFullContactData, SearchScope and ContactDataShape are read from
 * their content and converted; unmatched elements or attributes go to the szlxy serializer. The
 * loop around the switch repeats while tlkha(r) is true.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace xxeeh
{
	internal class qdzmh : qcrqy<iyrba>
	{
		#region Variables

		private szlxy baseSerializer;
        private ihfuj distinguishedFolderIdSerializer;
        private alszd folderIdSerializer;

		#endregion



		#region Constructors

		public static qdzmh csiqm(string elementName)
		{
			qdzmh serializer = ishkr.iscur<qdzmh>(elementName);
			if (serializer == null)
			{
				serializer = new qdzmh(elementName);
				ishkr.tznpd(serializer);
			}
			return serializer;
		}

		public qdzmh(string elementName) : base(elementName)
		{
			baseSerializer = szlxy.lyuhc(null);
		}

		#endregion



		#region Serialization

		public override void mtkvd(XmlReader r, iyrba target)
		{
			bool advance = gzoxv(r);
			if (advance)
				mpjoc(r);

			do
			{
				if (r.NodeType == XmlNodeType.Element || r.NodeType == XmlNodeType.Attribute)
					switch (r.LocalName)
					{
						case "ParentFolderIds":
							XmlReader subtree = r.ReadSubtree();
							List<xyjsa> xyjsaBuffer = new List<xyjsa>();
							while (qrwkp(subtree))
							{
								if (r.NodeType == XmlNodeType.Element)
									switch (subtree.LocalName)
									{
										// DistinguishedFolderId and FolderId children share one
										// list in the order they appear. Each psqsz result is cast
										// to xyjsa, and the cast throws InvalidCastException if
										// the result is not one.
										case "DistinguishedFolderId":
											distinguishedFolderIdSerializer = ihfuj.lpdne("DistinguishedFolderId");
											xyjsaBuffer.Add((xyjsa)distinguishedFolderIdSerializer.psqsz(subtree.ReadSubtree()));
											jkkwj(r, "DistinguishedFolderId");
											break;
										case "FolderId":
											folderIdSerializer = alszd.jozcq("FolderId");
											xyjsaBuffer.Add((xyjsa)folderIdSerializer.psqsz(subtree.ReadSubtree()));
											jkkwj(r, "FolderId");
											break;
									}

								mpjoc(subtree);
							}
							target.xmyby = xyjsaBuffer.ToArray();
							break;

						case "UnresolvedEntry":
							// An empty UnresolvedEntry leaves zoxah unassigned; otherwise the
							// Value of the child node, normally its text, is stored.
							if (r.IsEmptyElement)
								break;

							r.Read();
							string entry = r.Value;
							target.zoxah = entry;

							break;

						case "ReturnFullContactData":
							// Accepts the xs:boolean forms true, false, 1 and 0; any other content
							// makes ReadContentAsBoolean throw.
							target.cbxdg = r.ReadContentAsBoolean();
							break;

						case "SearchScope":
							string scope = r.ReadContentAsString();
							target.gjybf = pbfeg.jjhcy(scope);
							break;

						case "ContactDataShape":
							string shape = r.ReadContentAsString();
							target.nioau = njymx.jxgwh(shape);
							// This method sets oxlcf only here, marking that nioau was taken from
							// a ContactDataShape in the input.
							target.oxlcf = true;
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
