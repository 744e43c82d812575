/*
 * Fills an SLX request from XML. UserIds becomes a YWX array in CF, with each UserId child parsed
 * by an FG reader. IncludePermissions is read as a boolean into VF. Any other element or attribute
 * goes to BaseDelegateReader, which parses Mailbox and passes the rest on to CKA.
 */
namespace Rebex.Exchange {
	using System.Collections.Generic;
	using System.Xml;

	internal class GetDelegateReader : CZ<SLX> {
		BaseDelegateReader baseReader;
		FG userIdReader;

		public GetDelegateReader(string name)
			: base(name) {
			baseReader = BaseDelegateReader.GetInstance(null);
		}

		public static GetDelegateReader GetInstance(string name) {
			GetDelegateReader instance = QZ.Z<GetDelegateReader>(name);
			if (instance == null) {
				instance = new GetDelegateReader(name);
				QZ.B(instance);
			}

			return instance;
		}

		public override void OV(XmlReader reader, SLX request) {
			if (NV(reader))
				XV(reader);

			do {

				if ((reader.NodeType == XmlNodeType.Element) ||
					(reader.NodeType == XmlNodeType.Attribute)) {

					switch (reader.LocalName) {

					case "UserIds":
						System.Xml.XmlReader subtree = reader.ReadSubtree();
						List<YWX> userIds = new List<YWX>();
						while (KV(subtree)) {
							if (reader.NodeType == XmlNodeType.Element) {
								// Only UserId children are collected; other names add nothing.
								switch (subtree.LocalName) {

								case "UserId":
									userIdReader = FG.EV("UserId");
									userIds.Add(userIdReader.OV(subtree.ReadSubtree()));
									WV(reader, "UserId");
									break;
								}
							}

							XV(subtree);
						}

						// CF is replaced by a fresh array; a UserIds element with no UserId
						// children yields an empty array.
						request.CF = userIds.ToArray();
						break;

					case "IncludePermissions":
						// ReadContentAsBoolean follows xs:boolean, so on an attribute "1" or
						// "true" give true and "0" or "false" give false; any other text throws a
						// FormatException.
						request.VF = reader.ReadContentAsBoolean();
						break;

					default:
						baseReader.ReadBase(reader, request);
						break;
					}
				}

				if (this.AV)
					XV(reader);
			}
			while (FV(reader));
		}
	}
}
