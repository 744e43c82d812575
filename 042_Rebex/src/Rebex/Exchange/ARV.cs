using System;
using System.Xml;
namespace Rebex.Exchange
{
	/// <summary>
	/// Schema entity transform class.
	/// </summary>
	internal class ARV : RO<MKW>
	{
		/// <summary> Initializes the class. </summary>
		public ARV(string name) : base(name)
		{
		}

		/// <summary>
		/// Entity -> Value mapped class getter.
		/// </summary>
		/// <param name="name">Entity root node name.</param>
		/// <returns>Entity-mapped class.</returns>
		public static ARV SB(string name)
		{
			// FO.B is asked first for a registered transform. A new one is built and passed to
			// FO.N only when that lookup returns null.
			ARV transform = FO.B<ARV>(name);
			if (transform == null)
				FO.N(transform = new ARV(name));
			return transform;
		}
		
		/// <summary>
		/// Value -> Entity binding.
		/// </summary>
		/// <param name="reader"><see cref="XmlReader"/> entity instance.</param>
		/// <param name="entity">Destination entity instance.</param>
		public override void JB(XmlReader reader, MKW entity)
		{
			if (LB(reader))
				GB(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string name = reader.LocalName;
					string s;
					switch (name)
					{
						case "Name":
							// All three fields are stored as raw text. An empty element leaves its
							// field unchanged rather than reading the next node.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								s = reader.Value;
								entity.D = s; 
							}
							break;
						case "Address":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								s = reader.Value;
								entity.J = s; 
							}
							break;
						// The routing type is stored as given, without checking it against any set
						// of values.
						case "RoutingType":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								s = reader.Value;
								entity.L = s; 
							}
							break;
					}
				}
				if (YB)
					GB(reader);
			} while (FB(reader));
		}

	// end of class ARV
	}
}
