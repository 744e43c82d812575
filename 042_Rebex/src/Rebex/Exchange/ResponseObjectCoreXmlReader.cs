using System;
using System.Xml;

namespace Rebex.Exchange
{
	/// <summary>
	/// Serializer for ResponseObjectCore type.
	/// </summary>
	internal class ResponseObjectCoreXmlReader : MO
	{
		// elements
		//
		private MessageXmlReader messageReader; // Message;
		private TKV itemIdReader; // ReferenceItemId;

		/// <summary>
		/// Initializes a new instance of the ResponseObjectCoreXmlReader type. 
		/// </summary>
		/// <param name="localName"> Local name of the type's element. </param>
		public ResponseObjectCoreXmlReader (string localName)
			: base (localName)
		{
			// This reader is built with no local name because it is called only on nodes this
			// reader has already reached.
			messageReader = MessageXmlReader.SB (null);
		}

		/// <summary>
		/// Get an instance of the ResponseObjectCoreXmlReader type. 
		/// </summary>
		/// <param name="localName"> Local name of the type's element. </param>
		public static new ResponseObjectCoreXmlReader SB (string localName)
		{
			ResponseObjectCoreXmlReader instance = FO.B<ResponseObjectCoreXmlReader> (localName);
			if (instance == null) {
				instance = new ResponseObjectCoreXmlReader (localName);
				FO.N (instance);
			}
			return instance;
		}

		/// <summary>
		/// Reader part of the ResponseObjectCoreXmlReader type. 
		/// </summary>
		public void JB (XmlReader reader, ZQT item)
		{
			if (LB (reader)) {
				GB (reader);
			}

			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					
					switch (reader.LocalName) {
						case "ReferenceItemId":
							itemIdReader = TKV.SB ("ReferenceItemId");
							item.SW = itemIdReader.JB (reader.ReadSubtree ());
							QB (reader, "ReferenceItemId");
							break;

						default:
							// Control passes down the chain and the delegate's loop may consume
							// the remaining siblings before FB here is called.
							messageReader.JB (reader, item);
							break;
					}
				}

				if (YB) {
					GB (reader);
				}
			} while (FB (reader));
		}
	}
}
