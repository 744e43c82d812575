using System;
using System.Collections.Generic;
using System.Xml;

namespace Rebex.Exchange
{
	/// <summary>
	/// Exposes method to deserialize <see cref="YDO"/> from stream.
	/// </summary>
	internal class WEN : EM<YDO>
	{
		private EBN baseDeserializer;
		private NQ mailboxDeserializer;

		/// <summary>
		/// Initializes a new instance of <see cref="WEN"/> class.
		/// </summary>
		public WEN(string requestServerVersion) : base(requestServerVersion)
		{
			// The shared fallback reader, requested with a null version, handles unlisted names.
			this.baseDeserializer = EBN.HC(null);
		}

		/// <summary>
		/// Provides process-wide singleton of <see cref="WEN"/>
		/// </summary>
		public static WEN HC(string requestServerVersion)
		{
			// There is one instance per server version, created lazily.
			var instance = BM.A<WEN>(requestServerVersion);
			if(instance == null)
			{
				instance = new WEN(requestServerVersion);
				BM.V(instance);
			}

			return instance;
		}

		/// <inheritdoc/>
		public override void XC(XmlReader xmlReader, YDO data)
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
						case @"SendingAs":
							{
								// The mailbox reader is requested under the SendingAs name, so the
								// same mailbox parser handles this differently named element.
								this.mailboxDeserializer = NQ.HC("SendingAs");
								// ReadSubtree bounds the mailbox reader to the SendingAs element.
								data.FL = this.mailboxDeserializer.XC(xmlReader.ReadSubtree());
								this.LC(xmlReader, "SendingAs");
							}
							break;
						case @"Recipients":
							{
								// Only Mailbox children of Recipients are collected, in order, and
								// duplicates are kept.
								var subtreeReader = xmlReader.ReadSubtree();
								List<FWX> values = new List<FWX>();
								while(this.AC(subtreeReader))
								{
									if(xmlReader.NodeType == XmlNodeType.Element)
									{
										switch(subtreeReader.LocalName)
										{
											case @"Mailbox":
												{
													this.mailboxDeserializer = NQ.HC("Mailbox");
													// Each mailbox gets its own subtree reader, nested
													// inside the Recipients subtree.
													values.Add(this.mailboxDeserializer.XC(subtreeReader.ReadSubtree()));
													this.LC(xmlReader, "Mailbox");
												}
												break;
										}
									}

									// when reading attribute, the reader nodetype will be attribute and does not support read(). Call following method to change it to element one.
									this.JC(subtreeReader);
								}

								// Recipients with no Mailbox children yields an empty array.
								data.WO = values.ToArray();
							}
							break;
						case @"MailTipsRequested":
							{
								// An empty MailTipsRequested element leaves the property at its
								// default.
								if(!xmlReader.IsEmptyElement)
								{
									xmlReader.Read();
									string s = xmlReader.Value;
									// The text is converted by a separate parser, so the accepted
									// spellings are defined there.
									data.ML = NQN.D(s);
								}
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
