using System;
using System.Xml;

namespace Rebex.Exchange
{
	/// <summary>
	/// Exposes method to deserialize <see cref="CDO"/> from stream.
	/// </summary>
	internal class IPN : EM<CDO>
	{
		private EBN baseDeserializer;

		/// <summary>
		/// Initializes a new instance of <see cref="IPN"/> class.
		/// </summary>
		public IPN(string requestServerVersion) : base(requestServerVersion)
		{
			// The version-independent fallback reader handles every name not matched below.
			this.baseDeserializer = EBN.HC(null);
		}

		/// <summary>
		/// Provides process-wide singleton of <see cref="IPN"/>
		/// </summary>
		public static IPN HC(string requestServerVersion)
		{
			// There is one instance per server version, created lazily on first request.
			var instance = BM.A<IPN>(requestServerVersion);
			if(instance == null)
			{
				instance = new IPN(requestServerVersion);
				BM.V(instance);
			}

			return instance;
		}

		/// <inheritdoc/>
		public override void XC(XmlReader xmlReader, CDO data)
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
						case @"ConfigurationObject":
							{
								// An empty element such as <ConfigurationObject/> has no text
								// node, so the property keeps its previous value instead of being
								// read.
								if(!xmlReader.IsEmptyElement)
								{
									// After Read the reader sits on the text node, and Value is
									// its content.
									var moved = xmlReader.Read();
									string s = xmlReader.Value;
									data.HL = s;
								}
							}
							break;
						case @"PromptName":
							{
								// The same guard applies: an empty PromptName leaves the property
								// untouched rather than setting it to an empty string.
								if(!xmlReader.IsEmptyElement)
								{
									var moved = xmlReader.Read();
									string value = xmlReader.Value;
									data.UL = value;
								}
							}
							break;
						default:
							this.baseDeserializer.XC(xmlReader, data);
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
