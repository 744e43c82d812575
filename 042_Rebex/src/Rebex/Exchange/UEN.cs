using System;
using System.Xml;

namespace Rebex.Exchange
{
	/// <summary>
	/// Exposes method to deserialize <see cref="ONO"/> from stream.
	/// </summary>
	internal class UEN : EM<ONO>
	{
		private EBN baseDeserializer;

		/// <summary>
		/// Initializes a new instance of <see cref="UEN"/> class.
		/// </summary>
		public UEN(string requestServerVersion) : base(requestServerVersion)
		{
			// The shared fallback reader, requested with a null version, handles unlisted names.
			this.baseDeserializer = EBN.HC(null);
		}

		/// <summary>
		/// Provides process-wide singleton of <see cref="UEN"/>
		/// </summary>
		public static UEN HC(string requestServerVersion)
		{
			// There is one instance per server version, created lazily.
			var instance = BM.A<UEN>(requestServerVersion);
			if(instance == null)
			{
				instance = new UEN(requestServerVersion);
				BM.V(instance);
			}

			return instance;
		}

		/// <inheritdoc/>
		public override void XC(XmlReader xmlReader, ONO data)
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
						case @"ExternalDirectoryObjectId":
							{
								// An empty element has no text node, so the identifier is only set
								// when content exists.
								if(!xmlReader.IsEmptyElement)
								{
									// This moves onto the text node, and Value is the identifier
									// text.
									var moved = xmlReader.Read();
									string s = xmlReader.Value;
									data.LA = s;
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
