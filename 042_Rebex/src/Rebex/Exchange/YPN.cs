using System;
using System.Collections.Generic;
using System.Xml;

namespace Rebex.Exchange
{
	/// <summary>
	/// Exposes method to deserialize <see cref="UDO"/> from stream.
	/// </summary>
	internal class YPN : EM<UDO>
	{
		private EBN baseDeserializer;

		/// <summary>
		/// Initializes a new instance of <see cref="YPN"/> class.
		/// </summary>
		public YPN(string requestServerVersion) : base(requestServerVersion)
		{
			// The fallback reader is requested with a null version and handles every name not
			// matched below.
			this.baseDeserializer = EBN.HC(null);
		}

		/// <summary>
		/// Provides process-wide singleton of <see cref="YPN"/>
		/// </summary>
		public static YPN HC(string requestServerVersion)
		{
			// This keeps a single instance per server version, created on first request.
			var instance = BM.A<YPN>(requestServerVersion);
			if(instance == null)
			{
				instance = new YPN(requestServerVersion);
				BM.V(instance);
			}

			return instance;
		}

		/// <inheritdoc/>
		public override void XC(XmlReader xmlReader, UDO data)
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
						case @"Ids":
							{
								// Only Id children are collected, and any other child element is
								// passed over.
								var subtreeReader = xmlReader.ReadSubtree();
								List<string> values = new List<string>();
								while(this.AC(subtreeReader))
								{
									if(xmlReader.NodeType == XmlNodeType.Element)
									{
										switch(subtreeReader.LocalName)
										{
											case @"Id":
												{
													// This moves onto the text node, so Value is the
													// identifier text.
													var moved = subtreeReader.Read();
													string value = subtreeReader.Value;
													values.Add(value);
												}
												break;
										}
									}

									// when reading attribute, the reader nodetype will be attribute and does not support read(). Call following method to change it to element one.
									this.JC(subtreeReader);
								}

								// No Id children gives an empty array.
								data.VL = values.ToArray();
							}
							break;
						case @"ReturnFullTimeZoneData":
							{
								// ReadContentAsBoolean follows xs:boolean, so only "true",
								// "false", "1" and "0" are accepted, and any other text throws.
								data.KL = xmlReader.ReadContentAsBoolean();
								// This flag records that the value was actually supplied, so an
								// explicit false can be told apart from an absent element.
								data.RL = true;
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
