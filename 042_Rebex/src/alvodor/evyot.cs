/*
 * Writes a rouev as XML. When uhbjz is set, the wrapper first receives the content written by a
 * drkfl serializer built with no name. It then receives an optional MessageTrackingReport from
 * zhgyt, followed by Diagnostics, Errors and Properties lists in the messages namespace. Each list
 * item goes through a serializer fetched from its class's cache.
 */
namespace alvodor
{
	using System;
	using System.Xml;
	using System.Diagnostics.CodeAnalysis;

	internal class evyot : nchqh<rouev>
	{
		/// <summary>
		/// Set once in the constructor and reused on every write; the other three fields are
		/// fetched again each time they are used.
		/// </summary>
		private drkfl baseSerializer;
		private zhgyt reportSerializer;
		private bwdmn errorSerializer;
		private cgutr propertySerializer;

		static public evyot bffti(string name, string ns)
		{
			evyot singleton = cilai.uohqr<evyot>(ns + "/" + name);
			if (singleton == null)
			{
				singleton = new evyot(name, ns);
				cilai.mmgtf(singleton);
			}
			return singleton;
		}

		public evyot(string name, string ns) : base(name, ns)
		{
			// Built with a null name, so the cache key is ns + "/" alone.
			baseSerializer = drkfl.mprvm(null, ns);
		}

		public override void jsriw(XmlWriter writer, rouev value)
		{
			if (uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);

			baseSerializer.jsriw(writer, value);

			if (value.cwaqd != null)
			{
				reportSerializer = zhgyt.ktjik("MessageTrackingReport", "http://schemas.microsoft.com/exchange/services/2006/messages");
				reportSerializer.jsriw(writer, value.cwaqd);

			}

			if (value.uwpwx != null)
			{
				writer.WriteStartElement("m", "Diagnostics", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (string item in value.uwpwx)
				{
					nvzew.ahnxp(writer, item, "String", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
				}

				writer.WriteEndElement();
			}

			// A null nhbih writes nothing, but an empty, non-null list still writes an empty
			// Errors element.
			if (value.nhbih != null)
			{
				writer.WriteStartElement("m", "Errors", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (vferb item in value.nhbih)
				{
					errorSerializer = bwdmn.iinxj("", "http://schemas.microsoft.com/exchange/services/2006/types");
					errorSerializer.jsriw(writer, item);

				}

				writer.WriteEndElement();
			}

			if (value.izuww != null)
			{
				writer.WriteStartElement("m", "Properties", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (beqns item in value.izuww)
				{
					propertySerializer = cgutr.guvan("TrackingPropertyType",
						"http://schemas.microsoft.com/exchange/services/2006/types");
					propertySerializer.jsriw(writer, item);

				}

				writer.WriteEndElement();
			}

			if (uhbjz != null)
				writer.WriteEndElement();

		}
	}
}
