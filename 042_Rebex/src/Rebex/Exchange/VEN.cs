using System;
using System.Collections.Generic;
using System.Xml;

namespace Rebex.Exchange
{
	/// <summary>
	/// Exposes method to deserialize <see cref="DNO"/> from stream.
	/// </summary>
	internal class VEN : EM<DNO>
	{
		private EBN baseDeserializer;
		private VUN attachmentShapeDeserializer;
		private AZ attachmentIdDeserializer;

		/// <summary>
		/// Initializes a new instance of <see cref="VEN"/> class.
		/// </summary>
		public VEN(string requestServerVersion) : base(requestServerVersion)
		{
			// The shared fallback reader, requested with a null version, handles unlisted names.
			this.baseDeserializer = EBN.HC(null);
		}

		/// <summary>
		/// Provides process-wide singleton of <see cref="VEN"/>
		/// </summary>
		public static VEN HC(string requestServerVersion)
		{
			// Reuse or create the per-version instance.
			var instance = BM.A<VEN>(requestServerVersion);
			if(instance == null)
			{
				instance = new VEN(requestServerVersion);
				BM.V(instance);
			}

			return instance;
		}

		/// <inheritdoc/>
		public override void XC(XmlReader xmlReader, DNO data)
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
						case @"AttachmentShape":
							{
								// The nested reader is fetched by element name on each occurrence.
								this.attachmentShapeDeserializer = VUN.HC("AttachmentShape");
								// ReadSubtree confines the shape reader to the AttachmentShape
								// element.
								data.TA = this.attachmentShapeDeserializer.XC(xmlReader.ReadSubtree());
								this.LC(xmlReader, "AttachmentShape");
							}
							break;
						case @"AttachmentIds":
							{
								// The subtree is bounded by AttachmentIds, so only its children
								// are visited.
								var subtreeReader = xmlReader.ReadSubtree();
								List<DOX> values = new List<DOX>();
								while(this.AC(subtreeReader))
								{
									if(xmlReader.NodeType == XmlNodeType.Element)
									{
										switch(subtreeReader.LocalName)
										{
											case @"AttachmentId":
												{
													// Each AttachmentId child is parsed by the same id
													// reader and kept in document order, duplicates
													// included.
													this.attachmentIdDeserializer = AZ.HC("AttachmentId");
													// A fresh nested subtree per id keeps one id's
													// parsing from running into the next.
													values.Add(this.attachmentIdDeserializer.XC(subtreeReader.ReadSubtree()));
													this.LC(xmlReader, "AttachmentId");
												}
												break;
										}
									}

									// when reading attribute, the reader nodetype will be attribute and does not support read(). Call following method to change it to element one.
									this.JC(subtreeReader);
								}

								// No AttachmentId children gives an empty array.
								data.XA = values.ToArray();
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
