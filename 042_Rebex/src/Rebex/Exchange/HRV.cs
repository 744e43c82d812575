using System;
using System.Xml;
namespace Rebex.Exchange
{
	/// <summary>
	/// Schema entity transform class.
	/// </summary>
	internal class HRV : RO<EKW>
	{
		/// <summary> Transformation class for the ClientExtension property. </summary>
		private WTV clientExtensionTransform;

		/// <summary> Initializes the class. </summary>
		public HRV(string name) : base(name)
		{
		}

		/// <summary>
		/// Entity -> Value mapped class getter.
		/// </summary>
		/// <param name="name">Entity root node name.</param>
		/// <returns>Entity-mapped class.</returns>
		public static HRV SB(string name)
		{
			// FO.B is asked first for a registered transform. A new one is built and passed to
			// FO.N only when that lookup returns null.
			HRV transform = FO.B<HRV>(name);
			if (transform == null)
				FO.N(transform = new HRV(name));
			return transform;
		}
		
		/// <summary>
		/// Value -> Entity binding.
		/// </summary>
		/// <param name="reader"><see cref="XmlReader"/> entity instance.</param>
		/// <param name="entity">Destination entity instance.</param>
		public override void JB(XmlReader reader, EKW entity)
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
						case "ClientExtension":
							// The nested transform reads the ClientExtension subtree. QB is then
							// called with the same element name.
							clientExtensionTransform = WTV.SB("ClientExtension");
							entity.D = clientExtensionTransform.JB(reader.ReadSubtree());
							QB(reader, "ClientExtension");
							break;
						case "ActionId":
							{
								// The text is read as content and mapped through DEE.D before it
								// is stored.
								string s = reader.ReadContentAsString();
								entity.J = DEE.D(s); 
							}
							break;
						// The text is stored as read, with no conversion.
						case "ExtensionId":
							{
								entity.L = reader.ReadContentAsString(); 
							}
							break;
					}
				}
				if (YB)
					GB(reader);
			} while (FB(reader));
		}

	// end of class HRV
	}
}
