using System;
using System.Collections.Generic;
using System.Xml;

namespace Rebex.Exchange
{
	/// <summary>
	/// Exposes method to deserialize <see cref="EDO"/> from stream.
	/// </summary>
	internal class NEN : EM<EDO>
	{
		private EBN baseDeserializer;

		/// <summary>
		/// Initializes a new instance of <see cref="NEN"/> class.
		/// </summary>
		public NEN(string requestServerVersion) : base(requestServerVersion)
		{
			// The shared fallback reader, requested with a null version, handles unlisted names.
			this.baseDeserializer = EBN.HC(null);
		}

		/// <summary>
		/// Provides process-wide singleton of <see cref="NEN"/>
		/// </summary>
		public static NEN HC(string requestServerVersion)
		{
			// Reuse or create the per-version instance.
			var instance = BM.A<NEN>(requestServerVersion);
			if(instance == null)
			{
				instance = new NEN(requestServerVersion);
				BM.V(instance);
			}

			return instance;
		}

		/// <inheritdoc/>
		public override void XC(XmlReader xmlReader, EDO data)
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
								if(!xmlReader.IsEmptyElement)
								{
									var moved = xmlReader.Read();
									string s = xmlReader.Value;
									// This holds the text content of the element; an empty element
									// is skipped by the guard above.
									data.HL = s;
								}
							}
							break;
						case @"PromptNames":
							{
								// The subtree reader is bounded by PromptNames, so iteration ends
								// at its closing tag.
								var subtreeReader = xmlReader.ReadSubtree();
								List<string> values = new List<string>();
								while(this.AC(subtreeReader))
								{
									if(xmlReader.NodeType == XmlNodeType.Element)
									{
										switch(subtreeReader.LocalName)
										{
											// Each String child contributes one name, in document
											// order, and duplicates are kept.
											case @"String":
												{
													// This steps onto the text node so that Value is the
													// prompt name.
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

								// With no String children the result is an empty array.
								data.CL = values.ToArray();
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
