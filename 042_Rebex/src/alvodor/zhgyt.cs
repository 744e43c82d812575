/*
 * Writes a jeoqf in the types namespace. It contains optional Sender and PurportedSender
 * addresses, a Subject, and a flag-gated SubmitTime, followed by OriginalRecipients,
 * RecipientTrackingEvents and Properties lists. Addresses go through awaij, each event goes
 * through wglfh as a RecipientTrackingEvent element, and each property goes through cgutr. evyot
 * uses this class for its MessageTrackingReport element.
 */
namespace alvodor
{
	using System.Xml;
	using System.Diagnostics.CodeAnalysis;

	internal class zhgyt : nchqh<jeoqf>
	{
		private awaij addressSerializer;
		private wglfh eventSerializer;
		private cgutr propertySerializer;

		static public zhgyt ktjik(string name, string ns)
		{
			zhgyt singleton = cilai.uohqr<zhgyt>(ns + "/" + name);
			if (singleton == null)
			{
				singleton = new zhgyt(name, ns);
				cilai.mmgtf(singleton);
			}
			return singleton;
		}

		public zhgyt(string name, string ns) : base(name, ns)
		{
		}

		public override void jsriw(XmlWriter writer, jeoqf value)
		{
			if (uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);

			if (value.nrkcm != null)
			{
				// Sender and PurportedSender share one field but use different cache keys: the
				// types namespace + "/Sender" versus + "/PurportedSender". Each is therefore a
				// separate awaij instance.
				addressSerializer = awaij.umwlp("Sender", "http://schemas.microsoft.com/exchange/services/2006/types");
				addressSerializer.jsriw(writer, value.nrkcm);

			}

			if (value.kcgds != null)
			{
				addressSerializer = awaij.umwlp("PurportedSender", "http://schemas.microsoft.com/exchange/services/2006/types");
				addressSerializer.jsriw(writer, value.kcgds);

			}

			// Subject is always passed to ahnxp, while SubmitTime is written only when unsox is
			// true.
			nvzew.ahnxp(writer, value.hhdar, "Subject", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			if (value.unsox)
				nvzew.alceg(writer, value.hrvzz, "SubmitTime", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

			if (value.vnehe != null)
			{
				writer.WriteStartElement("t", "OriginalRecipients", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (scuaw item in value.vnehe)
				{
					addressSerializer = awaij.umwlp("Address", "http://schemas.microsoft.com/exchange/services/2006/types");
					addressSerializer.jsriw(writer, item);

				}

				writer.WriteEndElement();
			}

			// A null rfzah omits RecipientTrackingEvents, while an empty list writes the container
			// with no events.
			if (value.rfzah != null)
			{
				writer.WriteStartElement("t", "RecipientTrackingEvents", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (cradw item in value.rfzah)
				{
					eventSerializer = wglfh.jrcdw("RecipientTrackingEvent", "http://schemas.microsoft.com/exchange/services/2006/types");
					eventSerializer.jsriw(writer, item);

				}

				writer.WriteEndElement();
			}

			if (value.idfbh != null)
			{
				writer.WriteStartElement("t", "Properties", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (beqns item in value.idfbh)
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
