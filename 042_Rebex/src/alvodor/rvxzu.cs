/*
 * Writes a kjawo as a ClientExtension in the types namespace. Six values, three through
 * nvzew.faipr and three through nvzew.cnbca, are each written only when a paired bool flag is
 * true. The four text values and Manifest are passed to nvzew on every call, and SpecificUsers
 * appears whenever its list is non-null. vcmbw calls this once for each entry of its
 * ClientExtensions list.
 */
using System.Xml;

namespace alvodor
{
	// <summary>
	// Serializer for type kjawo.
	// </summary>
	internal class rvxzu : nchqh<kjawo>
	{
		public static rvxzu carqf (string name, string ns)
		{
			rvxzu serializer = cilai.uohqr<rvxzu> (ns + "/" + name);
			if (serializer == null)
			{
				serializer = new rvxzu (name, ns);
				cilai.mmgtf (serializer);
			}
			return serializer;
		}

		public rvxzu (string name, string ns) : base (name, ns)
		{
		}
		public override void jsriw (System.Xml.XmlWriter xml, kjawo value)
		{
			if (uhbjz != null)
			{
				xml.WriteStartElement (ugqqb.kaynr (tjnea), uhbjz, tjnea);
			}
			// The flag, not the value, decides whether the element is written. With zuslr false,
			// IsAvailable is skipped whatever uvlkp holds; with zuslr true, uvlkp is handed to
			// faipr even if it is at its default.
			if (value.zuslr)
			{
				nvzew.faipr (xml, value.uvlkp, "IsAvailable", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
			}
			if (value.tanuo)
			{
				nvzew.faipr (xml, value.dcmwz, "IsMandatory", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
			}
			if (value.dvdya)
			{
				nvzew.faipr (xml, value.hrter, "IsEnabledByDefault", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
			}
			if (value.ykish)
			{
				// ProvidedTo, Type and Scope follow the same flag rule with ykish, bgntv and
				// epynp, but they go through cnbca instead of faipr.
				nvzew.cnbca (xml, value.udjoj, "ProvidedTo", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
			}
			if (value.bgntv)
			{
				nvzew.cnbca (xml, value.sdufe, "Type", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
			}
			if (value.epynp)
			{
				nvzew.cnbca (xml, value.plwix, "Scope", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
			}
			// These four have no flag check and pass bitfo.uspwn, while the SpecificUsers strings
			// and Manifest below pass bitfo.rnoyk.
			nvzew.ahnxp (xml, value.taecr, "MarketplaceAssetId", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
			nvzew.ahnxp (xml, value.rbgqm, "MarketplaceContentMarket", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
			nvzew.ahnxp (xml, value.knfhl, "AppStatus", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
			nvzew.ahnxp (xml, value.almcd, "Etoken", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
			if (value.gciew != null)
			{
				xml.WriteStartElement ("t", "SpecificUsers", "http://schemas.microsoft.com/exchange/services/2006/types");
				// Each user string becomes a String element inside SpecificUsers, in list order. A
				// non-null empty list leaves an empty SpecificUsers element.
				foreach (string item in value.gciew)
				{
					nvzew.ahnxp (xml, item, "String", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
				}
				xml.WriteEndElement ();
			}
			nvzew.zyaqt (xml, value.iqflt, "Manifest", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			if (uhbjz != null)
			{
				xml.WriteEndElement ();
			}
		}
	}
}
