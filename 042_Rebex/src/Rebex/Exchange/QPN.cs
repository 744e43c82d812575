using System;
using System.Xml;

namespace Rebex.Exchange
{
	/// <summary>
	/// Exposes method to deserialize <see cref="BDO"/> from stream.
	/// </summary>
	internal class QPN : EM<BDO>
	{
		private EBN baseDeserializer;
		private NQ mailboxDeserializer;

		/// <summary>
		/// Initializes a new instance of <see cref="QPN"/> class.
		/// </summary>
		public QPN(string requestServerVersion) : base(requestServerVersion)
		{
			// The fallback reader shared by all versions handles fields this class does not list.
			this.baseDeserializer = EBN.HC(null);
		}

		/// <summary>
		/// Provides process-wide singleton of <see cref="QPN"/>
		/// </summary>
		public static QPN HC(string requestServerVersion)
		{
			// Reuse the registered instance for this version, or build and register one.
			var instance = BM.A<QPN>(requestServerVersion);
			if(instance == null)
			{
				instance = new QPN(requestServerVersion);
				BM.V(instance);
			}

			return instance;
		}

		/// <inheritdoc/>
		public override void XC(XmlReader xmlReader, BDO data)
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
						case @"Mailbox":
							{
								// The nested reader is fetched by element name each time it is
								// needed.
								this.mailboxDeserializer = NQ.HC("Mailbox");
								// ReadSubtree confines the mailbox reader to this element and its
								// children.
								data.KJ = this.mailboxDeserializer.XC(xmlReader.ReadSubtree());
								this.LC(xmlReader, "Mailbox");
							}
							break;
						default:
							{
								// Every other name goes to the common fallback reader, which
								// writes into the same request object.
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
