using System;
using System.Xml;
namespace Rebex.Exchange
{
	/// <summary>
	/// Schema entity transform class.
	/// </summary>
	internal class ZRV : RO<FKW>
	{
		/// <summary> Transformation class for the TimeWindow property. </summary>
		private YFV timeWindowTransform;

		/// <summary> Initializes the class. </summary>
		public ZRV(string name) : base(name)
		{
		}

		/// <summary>
		/// Entity -> Value mapped class getter.
		/// </summary>
		/// <param name="name">Entity root node name.</param>
		/// <returns>Entity-mapped class.</returns>
		public static ZRV SB(string name)
		{
			// FO.B is asked first for a registered transform. A new one is built and passed to
			// FO.N only when that lookup returns null.
			ZRV transform = FO.B<ZRV>(name);
			if (transform == null)
				FO.N(transform = new ZRV(name));
			return transform;
		}
		
		/// <summary>
		/// Value -> Entity binding.
		/// </summary>
		/// <param name="reader"><see cref="XmlReader"/> entity instance.</param>
		/// <param name="entity">Destination entity instance.</param>
		public override void JB(XmlReader reader, FKW entity)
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
						case "TimeWindow":
							// The window subtree is read by the nested transform. QB is then
							// called with the same element name.
							timeWindowTransform = YFV.SB("TimeWindow");
							entity.D = timeWindowTransform.JB(reader.ReadSubtree());
							QB(reader, "TimeWindow");
							break;
						case "MergedFreeBusyIntervalInMinutes":
							{
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									string s = reader.Value;
									// The text is parsed with Convert.ToInt32, so "30" gives 30.
									// Non-numeric text throws, and L records that the element was
									// present.
									entity.J = System.Convert.ToInt32(s);
									entity.L = true; 
								}
							}
							break;
						case "RequestedView":
							{
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									string s = reader.Value;
									// The text is mapped through TEE.D, and Q marks that a view
									// was given. An empty element leaves both unchanged.
									entity.C = TEE.D(s);
									entity.Q = true; 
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
