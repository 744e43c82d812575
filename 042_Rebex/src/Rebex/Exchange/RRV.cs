using System;
using System.Xml;
namespace Rebex.Exchange
{
	/// <summary>
	/// Schema entity transform class.
	/// </summary>
	internal class RRV : RO<YKW>
	{
		/// <summary> Transformation class for the base type. </summary>
		private SRV baseTransform;

		/// <summary> Initializes the class. </summary>
		public RRV(string name) : base(name)
		{
			// The base transform is fetched under a null name. It sets no fields, so unmatched
			// elements are only walked.
			baseTransform = SRV.SB(null);
		}

		/// <summary>
		/// Entity -> Value mapped class getter.
		/// </summary>
		/// <param name="name">Entity root node name.</param>
		/// <returns>Entity-mapped class.</returns>
		public static RRV SB(string name)
		{
			// FO.B is asked first for a registered transform. A new one is built and passed to
			// FO.N only when that lookup returns null.
			RRV transform = FO.B<RRV>(name);
			if (transform == null)
				FO.N(transform = new RRV(name));
			return transform;
		}
		
		/// <summary>
		/// Value -> Entity binding.
		/// </summary>
		/// <param name="reader"><see cref="XmlReader"/> entity instance.</param>
		/// <param name="entity">Destination entity instance.</param>
		public override void JB(XmlReader reader, YKW entity)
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
						case "RuleId":
							// An empty RuleId leaves D unchanged. Without this check, Read would
							// move past the element and take the next node's value.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string s = reader.Value;
								entity.D = s;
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
