using System;
using System.Collections.Generic;
using System.Xml;

namespace Rebex.Exchange
{
	/// <summary>
	/// Exposes method to deserialize <see cref="SDO"/> from stream.
	/// </summary>
	internal class AEN : EM<SDO>
	{
		private EBN baseDeserializer;
		private AUN tokenRequestDeserializer;

		/// <summary>
		/// Initializes a new instance of <see cref="AEN"/> class.
		/// </summary>
		public AEN(string requestServerVersion) : base(requestServerVersion)
		{
			// The shared fallback reader, requested with a null version, handles unlisted names.
			this.baseDeserializer = EBN.HC(null);
		}

		/// <summary>
		/// Provides process-wide singleton of <see cref="AEN"/>
		/// </summary>
		public static AEN HC(string requestServerVersion)
		{
			// There is one instance per server version, created on first request.
			var instance = BM.A<AEN>(requestServerVersion);
			if(instance == null)
			{
				instance = new AEN(requestServerVersion);
				BM.V(instance);
			}

			return instance;
		}

		/// <inheritdoc/>
		public override void XC(XmlReader xmlReader, SDO data)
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
						case @"TokenRequests":
						{
							// The subtree is limited to TokenRequests, so the loop ends at its
							// closing tag.
							var subtreeReader = xmlReader.ReadSubtree();
							List<SZX> values = new List<SZX>();
							while(this.AC(subtreeReader))
							{
								if(xmlReader.NodeType == XmlNodeType.Element)
								{
									switch(subtreeReader.LocalName)
									{
										// Only TokenRequest children are parsed, and other child
										// names are passed over.
										case @"TokenRequest":
											{
												this.tokenRequestDeserializer = AUN.HC("TokenRequest");
												// Each request is parsed in its own nested subtree
												// and added in document order.
												values.Add(this.tokenRequestDeserializer.XC(subtreeReader.ReadSubtree()));
												this.LC(xmlReader, "TokenRequest");
											}
											break;
									}
								}

								// when reading attribute, the reader nodetype will be attribute and does not support read(). Call following method to change it to element one.
								this.JC(subtreeReader);
							}

							// No TokenRequest children gives an empty array, not null.
							data.NA = values.ToArray();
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
