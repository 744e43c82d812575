using System;
using System.Collections.Generic;

namespace Rebex.Exchange
{
	/// <summary>
	/// Exposes method to deserialize <see cref="XNO"/> from stream.
	/// </summary>
	internal class HEN : EM<XNO>
	{
		private EBN baseDeserializer;

		/// <summary>
		/// Initializes a new instance of <see cref="HEN"/> class.
		/// </summary>
		public HEN(string requestServerVersion) : base(requestServerVersion)
		{
			// The shared fallback reader, requested with a null version, handles unlisted names.
			this.baseDeserializer = EBN.HC(null);
		}

		/// <summary>
		/// Provides process-wide singleton of <see cref="HEN"/>
		/// </summary>
		public static HEN HC(string requestServerVersion)
		{
			// There is one instance per server version, created on first request.
			var instance = BM.A<HEN>(requestServerVersion);
			if(instance == null)
			{
				instance = new HEN(requestServerVersion);
				BM.V(instance);
			}

			return instance;
		}

		/// <inheritdoc/>
		public override void XC(System.Xml.XmlReader xmlReader, XNO data)
		{
			// In derived classes, the position of base reader has to be changed plenty of time so handle the initial case and finishing case once in case of derived class.
			if(this.WC(xmlReader)) {
				this.JC(xmlReader);
			}

			do {
				if(xmlReader.NodeType == System.Xml.XmlNodeType.Element || xmlReader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch(xmlReader.LocalName)
					{
						case @"Properties":
							{
								// The subtree is bounded by Properties, and only String children
								// contribute values.
								var subtreeReader = xmlReader.ReadSubtree();
								List<string> values = new List<string>();
								while(this.AC(subtreeReader))
								{
									if(xmlReader.NodeType == System.Xml.XmlNodeType.Element)
									{
										switch(subtreeReader.LocalName)
										{
											case @"String":
												{
													// This moves onto the text node so that Value is the
													// property name.
													subtreeReader.Read();
													string value = subtreeReader.Value;
													values.Add(value);
												}
												break;
										}
									}

									// when reading attribute, the reader nodetype will be attribute and does not support read(). Call following method to change it to element one.
									this.JC(subtreeReader);
								}

								// Properties with no String children yields an empty array.
								data.TW = values.ToArray();
							}
							break;
						case @"Identity":
							{
								// An empty Identity element leaves the property unset.
								if(!xmlReader.IsEmptyElement)
								{
									var moved = xmlReader.Read();
									string s = xmlReader.Value;
									data.JA = s;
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
