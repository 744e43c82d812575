/*
 * Writes a cradw as a fixed sequence in the types namespace. It contains a Date, an optional
 * Recipient address via awaij, several string elements written unconditionally, and an optional
 * EventData string list. Two flag-gated values follow, then an optional Properties list whose
 * entries go through the cached cgutr TrackingPropertyType serializer.
 */
namespace alvodor
{
	using System;
	using System.Xml;
	using System.Diagnostics.CodeAnalysis;

	internal class wglfh : nchqh<cradw>
	{
		private awaij recipientSerializer;
		private cgutr propertySerializer;

		static public wglfh jrcdw(string name, string ns)
		{
			wglfh singleton = cilai.uohqr<wglfh>(ns + "/" + name);
			if (singleton == null)
			{
				singleton = new wglfh(name, ns);
				cilai.mmgtf(singleton);
			}
			return singleton;
		}

		public wglfh(string name, string ns) : base(name, ns)
		{
		}

		public override void jsriw(XmlWriter writer, cradw value)
		{
			if (uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);

			// Date has no flag and is always passed to alceg, unlike the flag-gated dates in lhmqb
			// and zhgyt.
			nvzew.alceg(writer, value.yaaha, "Date", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			if (value.zsvbk != null)
			{
				recipientSerializer = awaij.umwlp("Recipient", "http://schemas.microsoft.com/exchange/services/2006/types");
				recipientSerializer.jsriw(writer, value.zsvbk);

			}

			// These string elements reach ahnxp with no null check here, so how a null value is
			// handled rests with ahnxp.
			nvzew.ahnxp(writer, value.ezust, "DeliveryStatus", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			nvzew.ahnxp(writer, value.fsgjg, "EventDescription", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			if (value.bsdxz != null)
			{
				writer.WriteStartElement("t", "EventData", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (string item in value.bsdxz)
				{
					nvzew.ahnxp(writer, item, "String", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
				}

				writer.WriteEndElement();
			}

			nvzew.ahnxp(writer, value.kcclq, "Server", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			nvzew.ahnxp(writer, value.enzlk, "InternalId", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			// BccRecipient and HiddenRecipient appear only when ojhiv and vcael are true;
			// otherwise wzysw and ksafx are not written.
			if (value.ojhiv)
				nvzew.faipr(writer, value.wzysw, "BccRecipient", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

			if (value.vcael)
				nvzew.faipr(writer, value.ksafx, "HiddenRecipient", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

			nvzew.ahnxp(writer, value.hmssw, "UniquePathId", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			nvzew.ahnxp(writer, value.kyktf, "RootAddress", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			// This Properties list is written in the types namespace with the t prefix, whereas
			// evyot writes its Properties list in the messages namespace with m.
			if (value.breol != null)
			{
				writer.WriteStartElement("t", "Properties", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (beqns item in value.breol)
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
