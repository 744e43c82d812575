using System;
using System.Xml;

namespace Rebex.Exchange
{
	/// <summary>
	/// Exposes method to deserialize <see cref="MDO"/> from stream.
	/// </summary>
	internal class XEN : EM<MDO>
	{
		private EBN baseDeserializer;
		private WAN phoneCallIdDeserializer;

		/// <summary>
		/// Initializes a new instance of <see cref="XEN"/> class.
		/// </summary>
		public XEN(string requestServerVersion) : base(requestServerVersion)
		{
			// The shared fallback reader, requested with a null version, handles unlisted names.
			this.baseDeserializer = EBN.HC(null);
		}

		/// <summary>
		/// Provides process-wide singleton of <see cref="XEN"/>
		/// </summary>
		public static XEN HC(string requestServerVersion)
		{
			// There is one instance per server version, registered on first creation.
			var instance = BM.A<XEN>(requestServerVersion);
			if(instance == null)
			{
				instance = new XEN(requestServerVersion);
				BM.V(instance);
			}

			return instance;
		}

		/// <inheritdoc/>
		public override void XC(XmlReader xmlReader, MDO data)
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
						case @"PhoneCallId":
							{
								// The nested reader is fetched by element name on each occurrence.
								this.phoneCallIdDeserializer = WAN.HC("PhoneCallId");
								// ReadSubtree limits the nested reader to the PhoneCallId element.
								data.GL = this.phoneCallIdDeserializer.XC(xmlReader.ReadSubtree());
								this.LC(xmlReader, "PhoneCallId");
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
