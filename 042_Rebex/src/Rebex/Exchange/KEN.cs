using System;
using System.Collections.Generic;
using System.Xml;

namespace Rebex.Exchange
{
	/// <summary>
	/// Exposes method to deserialize <see cref="NNO"/> from stream.
	/// </summary>
	internal class KEN : EM<NNO>
	{
		private EBN baseDeserializer;
		private AZ attachmentIdDeserializer;

		/// <summary>
		/// Initializes a new instance of <see cref="KEN"/> class.
		/// </summary>
		public KEN(string requestServerVersion) : base(requestServerVersion)
		{
			// The shared fallback reader, requested with a null version, handles unlisted names.
			this.baseDeserializer = EBN.HC(null);
		}

		/// <summary>
		/// Provides process-wide singleton of <see cref="KEN"/>
		/// </summary>
		public static KEN HC(string requestServerVersion)
		{
			// There is one instance per server version, registered on first creation.
			var instance = BM.A<KEN>(requestServerVersion);
			if(instance == null)
			{
				instance = new KEN(requestServerVersion);
				BM.V(instance);
			}

			return instance;
		}

		/// <inheritdoc/>
		public override void XC(XmlReader xmlReader, NNO data)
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
						case @"AttachmentIds":
							{
								// The subtree reader stops at the end of AttachmentIds.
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
													// Each AttachmentId child is parsed by the id
													// reader, in document order.
													this.attachmentIdDeserializer = AZ.HC("AttachmentId");
													// Each id is read from its own subtree, nested
													// inside the AttachmentIds subtree.
													values.Add(this.attachmentIdDeserializer.XC(subtreeReader.ReadSubtree()));
													this.LC(xmlReader, "AttachmentId");
												}
												break;
										}
									}

									// when reading attribute, the reader nodetype will be attribute and does not support read(). Call following method to change it to element one.
									this.JC(subtreeReader);
								}

								// An AttachmentIds element with no children yields an empty array.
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
