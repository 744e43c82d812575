using System;
using System.Collections.Generic;
using System.Xml;

namespace Rebex.Exchange
{
	/// <summary>
	/// Exposes method to deserialize <see cref="IDO"/> from stream.
	/// </summary>
	internal class LEN : EM<IDO>
	{
		private EBN baseDeserializer;
		private JQ distinguishedFolderIdDeserializer;
		private OQ folderIdDeserializer;

		/// <summary>
		/// Initializes a new instance of <see cref="LEN"/> class.
		/// </summary>
		public LEN(string requestServerVersion) : base(requestServerVersion)
		{
			// The shared fallback reader, requested with a null version, handles unlisted names.
			this.baseDeserializer = EBN.HC(null);
		}

		/// <summary>
		/// Provides process-wide singleton of <see cref="LEN"/>
		/// </summary>
		public static LEN HC(string requestServerVersion)
		{
			// Reuse or create the per-version instance.
			var instance = BM.A<LEN>(requestServerVersion);
			if(instance == null)
			{
				instance = new LEN(requestServerVersion);
				BM.V(instance);
			}

			return instance;
		}

		/// <inheritdoc/>
		public override void XC(XmlReader xmlReader, IDO data)
		{
			// In derived classes, the position of base reader has to be changed plenty of time so handle the initial case and finishing case once in case of derived class.
			if(this.WC(xmlReader)) {
				this.JC(xmlReader);
			}

			do {
				if(xmlReader.NodeType == XmlNodeType.Element || xmlReader.NodeType == XmlNodeType.Attribute)
				{
					switch(xmlReader.LocalName)
					{
						case @"ParentFolderIds":
							{
								// ParentFolderIds may mix DistinguishedFolderId and FolderId
								// children, and both go into one list in document order.
								var subtreeReader = xmlReader.ReadSubtree();
								List<ZWX> values = new List<ZWX>();
								while(this.AC(subtreeReader))
								{
									if(xmlReader.NodeType == XmlNodeType.Element)
									{
										switch(subtreeReader.LocalName)
										{
											case @"DistinguishedFolderId":
												{
													this.distinguishedFolderIdDeserializer = JQ.HC("DistinguishedFolderId");
													// The cast to the common folder-id type lets both
													// kinds share one array.
													values.Add((ZWX)this.distinguishedFolderIdDeserializer.XC(subtreeReader.ReadSubtree()));
													this.LC(xmlReader, "DistinguishedFolderId");
												}
												break;
											case @"FolderId":
												{
													this.folderIdDeserializer = OQ.HC("FolderId");
													// Each FolderId is parsed within its own subtree and
													// then added after any distinguished ids that came
													// before it.
													values.Add((ZWX)this.folderIdDeserializer.XC(subtreeReader.ReadSubtree()));
													this.LC(xmlReader, "FolderId");
												}
												break;
										}
									}

									// when reading attribute, the reader nodetype will be attribute and does not support read(). Call following method to change it to element one.
									this.JC(subtreeReader);
								}

								// With no recognised children the result is an empty array.
								data.ZL = values.ToArray();
							}
							break;
						case @"UnresolvedEntry":
							{
								// An empty UnresolvedEntry leaves the property unset.
								if(!xmlReader.IsEmptyElement)
								{
									var moved = xmlReader.Read();
									string s = xmlReader.Value;
									data.YL = s;
								}
							}
							break;
						case @"ReturnFullContactData":
							{
								// This follows xs:boolean, so text other than true, false, 1 or 0
								// throws.
								data.QL = xmlReader.ReadContentAsBoolean();
							}
							break;
						case @"SearchScope":
							{
								// The text is mapped by a separate parser, so invalid values fail
								// there, not here.
								string value = xmlReader.ReadContentAsString();
								data.IL = BIN.D(value);
							}
							break;
						case @"ContactDataShape":
							{
								string value = xmlReader.ReadContentAsString();
								data.SL = GQN.D(value);
								// This flag marks that the shape was supplied, which is needed
								// when the parsed value alone cannot show absence.
								data.DA = true;
							}
							break;
						default:
							{
								this.baseDeserializer.XC(xmlReader, data);
							}
							break;
					}
				}

				// when reading attribute, the reader nodetype will be attribute and does not support read(). Call following method to change it to element one.
				if(this.OC) { this.JC(xmlReader); }
			}
			while(this.VC(xmlReader));
		}
	}
}
