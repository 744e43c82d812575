using System;
using System.Xml;

namespace Rebex.Exchange
{
	/// <summary>
	/// Exposes method to deserialize <see cref="QDO"/> from stream.
	/// </summary>
	internal class JEN : EM<QDO>
	{
		private EBN baseDeserializer;

		/// <summary>
		/// Initializes a new instance of <see cref="JEN"/> class.
		/// </summary>
		public JEN(string requestServerVersion) : base(requestServerVersion)
		{
			// The shared fallback reader, requested with a null version, handles unlisted names.
			this.baseDeserializer = EBN.HC(null);
		}

		/// <summary>
		/// Provides process-wide singleton of <see cref="JEN"/>
		/// </summary>
		public static JEN HC(string requestServerVersion)
		{
			// There is one instance per server version, created on first request.
			var instance = BM.A<JEN>(requestServerVersion);
			if(instance == null)
			{
				instance = new JEN(requestServerVersion);
				BM.V(instance);
			}

			return instance;
		}

		/// <inheritdoc/>
		public override void XC(XmlReader xmlReader, QDO data)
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
						case @"MailboxSmtpAddress":
							{
								// An empty element has no text node, so the address is only set
								// when content exists.
								if(!xmlReader.IsEmptyElement)
								{
									// This moves onto the text node, and Value is the address
									// text.
									var moved = xmlReader.Read();
									string s = xmlReader.Value;
									data.PO = s;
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
