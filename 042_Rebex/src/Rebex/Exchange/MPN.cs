using System;
using System.Xml;

namespace Rebex.Exchange
{
	/// <summary>
	/// Exposes method to deserialize <see cref="RDO"/> from stream.
	/// </summary>
	internal class MPN : EM<RDO>
	{
		private EBN baseDeserializer;
		private LUN pushSubscriptionDeserializer;
		private JUN pullSubscriptionDeserializer;
		private OUN streamingSubscriptionDeserializer;

		/// <summary>
		/// Initializes a new instance of <see cref="MPN"/> class.
		/// </summary>
		public MPN(string requestServerVersion) : base(requestServerVersion)
		{
			// The shared fallback reader is requested with a null version, so every instance of
			// this class delegates unknown elements to the same one regardless of its own version.
			this.baseDeserializer = EBN.HC(null);
		}

		/// <summary>
		/// Provides process-wide singleton of <see cref="MPN"/>
		/// </summary>
		public static MPN HC(string requestServerVersion)
		{
			// One instance per server version: look it up first and build and register a new one
			// only when none exists yet.
			var instance = BM.A<MPN>(requestServerVersion);
			if(instance == null)
			{
				instance = new MPN(requestServerVersion);
				BM.V(instance);
			}

			return instance;
		}

		/// <inheritdoc/>
		public override void XC(XmlReader xmlReader, RDO data)
		{
			// In derived classes, the position of base reader has to be changed plenty of time so handle the initial case and finishing case once in case of derived class.
			if(this.WC(xmlReader)) {
				this.JC(xmlReader);
			}

			do {
				// Attribute nodes are dispatched by local name just like elements, so an attribute
				// and a child element with the same name land in the same case.
				if(xmlReader.NodeType == XmlNodeType.Element || xmlReader.NodeType == XmlNodeType.Attribute)
				{
					switch(xmlReader.LocalName)
					{
						case @"PushSubscriptionRequest":
							{
								// The field is refetched each time, so it always holds the reader
								// for the subscription kind seen most recently.
								this.pushSubscriptionDeserializer = LUN.HC("PushSubscriptionRequest");
								// All three subscription kinds write to the same property, so when
								// several are present the last one read wins.
								data.LL = this.pushSubscriptionDeserializer.XC(xmlReader.ReadSubtree());
								this.LC(xmlReader, "PushSubscriptionRequest");
							}
							break;
						case @"PullSubscriptionRequest":
							{
								this.pullSubscriptionDeserializer = JUN.HC("PullSubscriptionRequest");
								data.LL = this.pullSubscriptionDeserializer.XC(xmlReader.ReadSubtree());
								this.LC(xmlReader, "PullSubscriptionRequest");
							}
							break;
						case @"StreamingSubscriptionRequest":
							{
								this.streamingSubscriptionDeserializer = OUN.HC("StreamingSubscriptionRequest");
								data.LL = this.streamingSubscriptionDeserializer.XC(xmlReader.ReadSubtree());
								this.LC(xmlReader, "StreamingSubscriptionRequest");
							}
							break;
						default:
							{
								// Any name not listed above is handed to the shared fallback
								// reader, which fills the common request fields on the same
								// object.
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
