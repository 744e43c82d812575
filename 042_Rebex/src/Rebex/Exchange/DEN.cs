using System;
using System.Xml;

namespace Rebex.Exchange
{
	/// <summary>
	/// Exposes method to deserialize <see cref="PDO"/> from stream.
	/// </summary>
	internal class DEN : EM<PDO>
	{
		private EBN baseDeserializer;

		/// <summary>
		/// Initializes a new instance of <see cref="DEN"/> class.
		/// </summary>
		public DEN(string requestServerVersion) : base(requestServerVersion)
		{
			// The shared fallback reader, requested with a null version, handles unlisted names.
			this.baseDeserializer = EBN.HC(null);
		}

		/// <summary>
		/// Provides process-wide singleton of <see cref="DEN"/>
		/// </summary>
		public static DEN HC(string requestServerVersion)
		{
			// There is one instance per server version, created on first request.
			var instance = BM.A<DEN>(requestServerVersion);
			if(instance == null)
			{
				instance = new DEN(requestServerVersion);
				BM.V(instance);
			}

			return instance;
		}

		/// <inheritdoc/>
		public override void XC(XmlReader xmlReader, PDO data)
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
								// An empty element has no text node and leaves the property at its
								// default.
								if(!xmlReader.IsEmptyElement)
								{
									var moved = xmlReader.Read();
									string s = xmlReader.Value;
									data.HL = s;
								}
							}
							break;
						case @"PromptName":
							{
								// An empty PromptName is skipped rather than stored as an empty
								// string.
								if(!xmlReader.IsEmptyElement)
								{
									var moved = xmlReader.Read();
									string value = xmlReader.Value;
									data.UL = value;
								}
							}
							break;
						case @"AudioData":
							{
								// An empty AudioData element leaves the byte array unset, not
								// empty.
								if(!xmlReader.IsEmptyElement)
								{
									var moved = xmlReader.Read();
									string value = xmlReader.Value;
									// The text is base64, and invalid characters or length throw
									// FormatException; "AQID" decodes to three bytes, 1, 2 and 3.
									data.WN = Convert.FromBase64String(value);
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
