using System;
using System.Collections.Generic;
using System.Xml;

namespace Rebex.Exchange
{
	/// <summary>
	/// Exposes method to deserialize <see cref="TNO"/> from stream.
	/// </summary>
	internal class REN : EM<TNO>
	{
		private EBN baseDeserializer;
		private OZ itemIdDeserializer;
		private II fileAttachmentDeserializer;
		private DS itemAttachmentDeserializer;

		/// <summary>
		/// Initializes a new instance of <see cref="REN"/> class.
		/// </summary>
		public REN(string requestServerVersion)
			: base(requestServerVersion)
		{
			// The shared fallback reader, requested with a null version, handles unlisted names.
			this.baseDeserializer = EBN.HC(null);
		}

		/// <summary>
		/// Provides process-wide singleton of <see cref="REN"/>
		/// </summary>
		public static REN HC(string requestServerVersion)
		{
			// Reuse the registered instance for this version, or build and register one.
			var instance = BM.A<REN>(requestServerVersion);
			if(instance == null)
			{
				instance = new REN(requestServerVersion);
				BM.V(instance);
			}
			return instance;
		}

		/// <inheritdoc/>
		public override void XC(XmlReader xmlReader, TNO data)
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
						case @"ParentItemId":
							{
								// The item-id reader is requested under the ParentItemId name, so
								// one id parser serves a differently named element.
								this.itemIdDeserializer = OZ.HC("ParentItemId");
								// ReadSubtree bounds the id reader to ParentItemId.
								data.OA = this.itemIdDeserializer.XC(xmlReader.ReadSubtree());
								this.LC(xmlReader, "ParentItemId");
							}
							break;
						case @"Attachments":
							{
								// Attachments may mix file and item attachments, and both go into
								// one list in document order.
								var subtreeReader = xmlReader.ReadSubtree();
								List<GLX> values = new List<GLX>();
								while(this.AC(subtreeReader))
								{
									if(xmlReader.NodeType == XmlNodeType.Element)
									{
										switch(subtreeReader.LocalName)
										{
											case @"FileAttachment":
												{
													this.fileAttachmentDeserializer = II.HC("FileAttachment");
													// The cast to the common attachment type lets both
													// kinds share one array.
													values.Add((GLX)this.fileAttachmentDeserializer.XC(subtreeReader.ReadSubtree()));
													this.LC(xmlReader, "FileAttachment");
												}
												break;
											case @"ItemAttachment":
												{
													this.itemAttachmentDeserializer = DS.HC("ItemAttachment");
													// Item attachments are parsed by their own reader
													// but stored alongside file attachments.
													values.Add((GLX)this.itemAttachmentDeserializer.XC(subtreeReader.ReadSubtree()));
													this.LC(xmlReader, "ItemAttachment");
												}
												break;
										}
									}

									// when reading attribute, the reader nodetype will be attribute and does not support read(). Call following method to change it to element one.
									this.JC(subtreeReader);
								}

								// With no recognised attachment children the result is an empty
								// array.
								data.WA = values.ToArray();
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
