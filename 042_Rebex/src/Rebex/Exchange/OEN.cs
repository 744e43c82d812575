using System;
using System.Xml;

namespace Rebex.Exchange
{
	/// <summary>
	/// Exposes method to deserialize <see cref="ZDO"/> from stream.
	/// </summary>
	internal class OEN : EM<ZDO>
	{
		private EBN baseDeserializer;
		private OZ itemIdDeserializer;

		/// <summary>
		/// Initializes a new instance of <see cref="OEN"/> class.
		/// </summary>
		public OEN(string requestServerVersion) : base(requestServerVersion)
		{
			// The shared fallback reader, requested with a null version, handles unlisted names.
			this.baseDeserializer = EBN.HC(null);
		}

		/// <summary>
		/// Provides process-wide singleton of <see cref="OEN"/>
		/// </summary>
		public static OEN HC(string requestServerVersion)
		{
			// Reuse or create the per-version instance.
			var instance = BM.A<OEN>(requestServerVersion);
			if(instance == null)
			{
				instance = new OEN(requestServerVersion);
				BM.V(instance);
			}

			return instance;
		}

		/// <inheritdoc/>
		public override void XC(XmlReader xmlReader, ZDO data)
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
						case @"ItemId":
							{
								// The reader is fetched by element name, so the same item-id
								// parser serves this element.
								this.itemIdDeserializer = OZ.HC("ItemId");
								// ReadSubtree keeps the nested reader within the ItemId element.
								data.PL = this.itemIdDeserializer.XC(xmlReader.ReadSubtree());
								this.LC(xmlReader, "ItemId");
							}
							break;
						case @"DialString":
							{
								// An empty DialString leaves the property unset rather than empty.
								if(!xmlReader.IsEmptyElement)
								{
									var moved = xmlReader.Read();
									string s = xmlReader.Value;
									data.EL = s;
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
