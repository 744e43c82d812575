using System;
using System.Collections.Generic;
using System.Xml;

namespace Rebex.Exchange
{
	/// <summary>
	/// Exposes method to deserialize <see cref="HDO"/> from stream.
	/// </summary>
	internal class ZPN : EM<HDO>
	{
		private EBN baseDeserializer;
		private NQ mailboxDeserializer;

		/// <summary>
		/// Initializes a new instance of <see cref="ZPN"/> class.
		/// </summary>
		public ZPN(string requestServerVersion) : base(requestServerVersion)
		{
			// The fallback reader is shared and version-independent because it is requested with a
			// null version.
			this.baseDeserializer = EBN.HC(null);
		}

		/// <summary>
		/// Provides process-wide singleton of <see cref="ZPN"/>
		/// </summary>
		public static ZPN HC(string requestServerVersion)
		{
			// Look up the instance for this version and create and register one only on a miss.
			var instance = BM.A<ZPN>(requestServerVersion);
			if(instance == null)
			{
				instance = new ZPN(requestServerVersion);
				BM.V(instance);
			}

			return instance;
		}

		/// <inheritdoc/>
		public override void XC(XmlReader xmlReader, HDO data)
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
						case @"FolderNames":
							{
								// The subtree reader is limited to the FolderNames element, so the
								// loop below stops at its end tag.
								var subtreeReader = xmlReader.ReadSubtree();
								List<string> values = new List<string>();
								while(this.AC(subtreeReader))
								{
									if(xmlReader.NodeType == XmlNodeType.Element)
									{
										switch(subtreeReader.LocalName)
										{
											case @"FolderName":
												{
													// This steps from the FolderName start tag onto its
													// text node, so Value holds the name text rather
													// than the element name.
													subtreeReader.Read();
													string value = subtreeReader.Value;
													values.Add(value);
												}
												break;
										}
									}

									// when reading attribute, the reader nodetype will be attribute and does not support read(). Call following method to change it to element one.
									this.JC(subtreeReader);
								}

								// An element with no FolderName children yields an empty array,
								// not null.
								data.AL = values.ToArray();
							}
							break;
						case @"Mailbox":
							{
								// The reader is fetched by element name, so the value is parsed as
								// a mailbox.
								this.mailboxDeserializer = NQ.HC("Mailbox");
								// The subtree reader restricts the nested reader to this one
								// element.
								data.KJ = this.mailboxDeserializer.XC(xmlReader.ReadSubtree());
								this.LC(xmlReader, "Mailbox");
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
