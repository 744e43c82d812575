/*
 * Writes a vferb as XML: an optional wrapper element around one TrackingPropertyType element per
 * entry of its efzdh list, each produced by the cached cgutr serializer.
 */
namespace alvodor
{
	using System.Xml;
	using System.Diagnostics.CodeAnalysis;

	internal class bwdmn : nchqh<vferb>
	{
		private cgutr propertySerializer;

		static public bwdmn iinxj(string name, string ns)
		{
			bwdmn singleton = cilai.uohqr<bwdmn>(ns + "/" + name);
			if (singleton == null)
			{
				singleton = new bwdmn(name, ns);
				cilai.mmgtf(singleton);
			}
			return singleton;
		}

		public bwdmn(string name, string ns) : base(name, ns)
		{
		}

		public override void jsriw(XmlWriter writer, vferb value)
		{
			if (uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);

			if (value.efzdh != null)
			{
				foreach(beqns item in value.efzdh)
				{
					// This is an exact type match, so an entry whose runtime type derives from
					// beqns fails the test and is skipped without output.
					if(item.GetType() == typeof(beqns))
					{
						propertySerializer = cgutr.guvan("TrackingPropertyType", "http://schemas.microsoft.com/exchange/services/2006/types");
						propertySerializer.jsriw(writer, item);

					}

				}
			}

			if (uhbjz != null)
				writer.WriteEndElement();

		}
	}
}
