using System;
using System.Xml;
namespace Rebex.Exchange
{
	/// <summary>
	/// Schema entity transform class.
	/// </summary>
	internal class CRV : RO<KKW>
	{
		/// <summary> Transformation class for the base type. </summary>
		private YRV baseTransform;

		/// <summary> Initializes the class. </summary>
		public CRV(string name) : base(name)
		{
			// The base transform is fetched under a null name. Names this switch does not match go
			// to it.
			baseTransform = YRV.SB(null);
		}

		/// <summary>
		/// Entity -> Value mapped class getter.
		/// </summary>
		/// <param name="name">Entity root node name.</param>
		/// <returns>Entity-mapped class.</returns>
		public static CRV SB(string name)
		{
			// FO.B is asked first for a registered transform. A new one is built and passed to
			// FO.N only when that lookup returns null.
			CRV transform = FO.B<CRV>(name);
			if (transform == null)
				FO.N(transform = new CRV(name));
			return transform;
		}
		
		/// <summary>
		/// Value -> Entity binding.
		/// </summary>
		/// <param name="reader"><see cref="XmlReader"/> entity instance.</param>
		/// <param name="entity">Destination entity instance.</param>
		public override void JB(XmlReader reader, KKW entity)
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
						// XmlConvert.ToDateTime reads the XML date format independent of culture
						// and throws FormatException on text it cannot read. An empty element
						// leaves the date unchanged.
						case "OccurrenceDate":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								s = reader.Value;
								entity.L = XmlConvert.ToDateTime(s,
									XmlDateTimeSerializationMode.RoundtripKind);
							}
							break;
						// Convert.ToBoolean accepts only "true" or "false", in any letter case.
						// For example, "1" throws FormatException.
						case "IsOccurrencePresent":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								s = reader.Value;
								entity.C = Convert.ToBoolean(s);
								// Q marks that the flag was actually present. An empty element
								// leaves both C and Q unchanged.
								entity.Q = true; 
							}
							break;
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
