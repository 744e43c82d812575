using System;
using System.Xml;

namespace Rebex.Exchange
{
	/// <summary>
	/// Exposes method to deserialize <see cref="GDO"/> from stream.
	/// </summary>
	internal class SPN : EM<GDO>
	{
		private EBN baseDeserializer;

		/// <summary>
		/// Initializes a new instance of <see cref="SPN"/> class.
		/// </summary>
		public SPN(string requestServerVersion) : base(requestServerVersion)
		{
			// The shared fallback reader, requested with a null version, handles unlisted names.
			this.baseDeserializer = EBN.HC(null);
		}

		/// <summary>
		/// Provides process-wide singleton of <see cref="SPN"/>
		/// </summary>
		public static SPN HC(string requestServerVersion)
		{
			// Look up the instance for this version and create and register one if absent.
			var instance = BM.A<SPN>(requestServerVersion);
			if(instance == null)
			{
				instance = new SPN(requestServerVersion);
				BM.V(instance);
			}

			return instance;
		}

		/// <inheritdoc/>
		public override void XC(XmlReader xmlReader, GDO data)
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
								// An empty element is skipped, so the property keeps its default.
								if(!xmlReader.IsEmptyElement)
								{
									var moved = xmlReader.Read();
									string s = xmlReader.Value;
									data.HL = s;
								}
							}
							break;
						case @"HoursElapsedSinceLastModified":
							{
								if(!xmlReader.IsEmptyElement)
								{
									// This moves to the text node holding the number.
									var moved = xmlReader.Read();
									string s = xmlReader.Value;
									// Convert.ToInt32 throws FormatException on non-numeric text
									// and OverflowException beyond the Int32 range; "12" gives 12.
									data.BL = Convert.ToInt32(s);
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
