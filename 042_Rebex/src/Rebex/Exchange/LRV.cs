using System;
using System.Xml;
namespace Rebex.Exchange
{
	/// <summary>
	/// Schema entity transform class.
	/// </summary>
	internal class LRV : RO<AOT>
	{
		/// <summary> Transformation class for the base type. </summary>
		private YRV baseTransform;

		/// <summary> Initializes the class. </summary>
		public LRV(string name) : base(name)
		{
			// Names this switch does not match are handed to this base transform, which only walks
			// the nodes.
			baseTransform = YRV.SB(null);
		}

		/// <summary>
		/// Entity -> Value mapped class getter.
		/// </summary>
		/// <param name="name">Entity root node name.</param>
		/// <returns>Entity-mapped class.</returns>
		public static LRV SB(string name)
		{
			// FO.B is asked first for a registered transform. A new one is built and passed to
			// FO.N only when that lookup returns null.
			LRV transform = FO.B<LRV>(name);
			if (transform == null)
				FO.N(transform = new LRV(name));
			return transform;
		}
		
		/// <summary>
		/// Value -> Entity binding.
		/// </summary>
		/// <param name="reader"><see cref="XmlReader"/> entity instance.</param>
		/// <param name="entity">Destination entity instance.</param>
		public override void JB(XmlReader reader, AOT entity)
		{
			if (LB(reader))
				GB(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string name = reader.LocalName;
					string s;
					// The match is on the local name, so a namespace prefix does not change which
					// branch runs.
					switch (name)
					{
						case "OrganizerLocation":
							// An empty element has no text node. Calling Read here would move onto
							// the next node and take its value, so the field is left unchanged
							// instead.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								s = reader.Value;
								entity.D = s; 
							}
							break;
						// Empty elements leave this field unchanged, for the same reason as above.
						case "AttendeeLocation":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								s = reader.Value;
								entity.J = s; 
							}
							break;
						// Every other element goes to the base transform.
						default:
							baseTransform.JB(reader, entity);
							break;
					}
				}
				if (YB)
					GB(reader);
			} while (FB(reader));
		}

	}
}
