using System;
using System.Xml;
namespace Rebex.Exchange
{
	/// <summary>
	/// Schema entity transform class.
	/// </summary>
	internal class MRV : RO<WKW>
	{
		/// <summary> Transformation class for the ConversationId property. </summary>
		private TKV conversationIdTransform;

		/// <summary> Initializes the class. </summary>
		public MRV(string name) : base(name)
		{
		}

		/// <summary>
		/// Entity -> Value mapped class getter.
		/// </summary>
		/// <param name="name">Entity root node name.</param>
		/// <returns>Entity-mapped class.</returns>
		public static MRV SB(string name)
		{
			// FO.B is asked first for a registered transform. A new one is built and passed to
			// FO.N only when that lookup returns null.
			MRV transform = FO.B<MRV>(name);
			if (transform == null)
				FO.N(transform = new MRV(name));
			return transform;
		}
		
		/// <summary>
		/// Value -> Entity binding.
		/// </summary>
		/// <param name="reader"><see cref="XmlReader"/> entity instance.</param>
		/// <param name="entity">Destination entity instance.</param>
		public override void JB(XmlReader reader, WKW entity)
		{
			if (LB(reader))
				GB(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string name = reader.LocalName;
					switch (name)
					{
						case "ConversationId":
							// The nested transform reads only the ConversationId subtree. QB is
							// then called with the same element name.
							conversationIdTransform = TKV.SB("ConversationId");
							entity.D = conversationIdTransform.JB(reader.ReadSubtree());
							QB(reader, "ConversationId");
							break;
						case "SyncState":
							{
								// An empty SyncState element leaves J unchanged instead of giving
								// an empty array.
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									string s = reader.Value;
									// The text is decoded as Base64. For example, "AQI=" gives the
									// bytes {1, 2}. Invalid text throws FormatException.
									entity.J = System.Convert.FromBase64String(s); 
								}
							}
							break;
					}
				}
				if (YB)
					GB(reader);
			} while (FB(reader));
		}

	}
}
