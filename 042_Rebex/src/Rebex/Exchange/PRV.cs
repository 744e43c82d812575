using System;
using System.Xml;
namespace Rebex.Exchange
{
	/// <summary>
	/// Schema entity transform class.
	/// </summary>
	internal class PRV : RO<LKW>
	{
		/// <summary> Transformation class for the base type. </summary>
		private SRV baseTransform;

		/// <summary> Transformation class for the Rule property. </summary>
		private CLV ruleTransform;

		/// <summary> Initializes the class. </summary>
		public PRV(string name) : base(name)
		{
			// The base transform is fetched under a null name. Unmatched elements are handed to
			// it.
			baseTransform = SRV.SB(null);
		}

		/// <summary>
		/// Entity -> Value mapped class getter.
		/// </summary>
		/// <param name="name">Entity root node name.</param>
		/// <returns>Entity-mapped class.</returns>
		public static PRV SB(string name)
		{
			// FO.B is asked first for a registered transform. A new one is built and passed to
			// FO.N only when that lookup returns null.
			PRV transform = FO.B<PRV>(name);
			if (transform == null)
				FO.N(transform = new PRV(name));
			return transform;
		}
		
		/// <summary>
		/// Value -> Entity binding.
		/// </summary>
		/// <param name="reader"><see cref="XmlReader"/> entity instance.</param>
		/// <param name="entity">Destination entity instance.</param>
		public override void JB(XmlReader reader, LKW entity)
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
						case "Rule":
							// The Rule subtree is read by the nested transform. QB is then called
							// with the same element name.
							ruleTransform = CLV.SB("Rule");
							entity.J = ruleTransform.JB(reader.ReadSubtree());
							QB(reader, "Rule");
							break;
						// Every other element goes to the base transform, which only walks the
						// nodes.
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
