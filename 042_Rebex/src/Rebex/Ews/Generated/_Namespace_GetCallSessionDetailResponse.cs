/*
 * Parses the average audio-quality counters of a call session from XML into
 * AudioMetricsAverageCounters objects. AudioMetricsAverageCountersType walks the children of its
 * element and hands each of the six counter children to a RawCountersType obtained by name. It
 * parses the sampled-calls count directly as a 64-bit integer. RawCountersType in turn fills the
 * TotalValue and TotalCount doubles of a RawCounters. Both types get their instances through a
 * name-keyed ElementRegistry.
 */
using System;
using System.Xml;

namespace Rebex.Ews.Generated
{
	internal class AudioMetricsAverageCountersType : ComplexContentElement<AudioMetricsAverageCounters>
	{
		/// <summary>
		/// Holds whichever counter parser was used last; each case reassigns it before reading, so
		/// no parser carries over between children.
		/// </summary>
		private RawCountersType countersElement;

		/// <summary>
		/// Returns the element registered under this name, creating and registering one only when
		/// the lookup returns null; later calls with the same name get that same object.
		/// </summary>
		public static AudioMetricsAverageCountersType Instance(string elementName)
		{
			AudioMetricsAverageCountersType element = ElementRegistry.Find<AudioMetricsAverageCountersType>(elementName);
			if (element == null)
			{
				element = new AudioMetricsAverageCountersType(elementName);
				ElementRegistry.Register(element);
			}
			return element;
		}

		public AudioMetricsAverageCountersType(string elementName)
			: base(elementName)
		{
		}

		public override void SetContentValues(XmlReader reader, AudioMetricsAverageCounters destination)
		{
			if (ReadChildElements(reader))
			{
				ForwardToNextElement(reader);
			}
			do
			{
				// Attribute nodes are dispatched by local name just like elements; names not in
				// the switch are ignored, leaving the matching destination field unchanged.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					switch (localName)
					{
					case "NMOS":
						countersElement = RawCountersType.Instance("NMOS");
						// The child is parsed through a subtree reader scoped to this element,
						// then ForwardToEndElement is called with the same name before the loop
						// advances.
						destination.NMOS = countersElement.Read(reader.ReadSubtree());
						ForwardToEndElement(reader, "NMOS");
						break;
					case "NMOSDegradation":
						countersElement = RawCountersType.Instance("NMOSDegradation");
						destination.NMOSDegradation = countersElement.Read(reader.ReadSubtree());
						ForwardToEndElement(reader, "NMOSDegradation");
						break;
					case "Jitter":
						countersElement = RawCountersType.Instance("Jitter");
						destination.Jitter = countersElement.Read(reader.ReadSubtree());
						ForwardToEndElement(reader, "Jitter");
						break;
					case "PercentPacketLoss":
						countersElement = RawCountersType.Instance("PercentPacketLoss");
						destination.PercentPacketLoss = countersElement.Read(reader.ReadSubtree());
						ForwardToEndElement(reader, "PercentPacketLoss");
						break;
					case "RoundTrip":
						countersElement = RawCountersType.Instance("RoundTrip");
						destination.RoundTrip = countersElement.Read(reader.ReadSubtree());
						ForwardToEndElement(reader, "RoundTrip");
						break;
					case "BurstLossDuration":
						countersElement = RawCountersType.Instance("BurstLossDuration");
						destination.BurstLossDuration = countersElement.Read(reader.ReadSubtree());
						ForwardToEndElement(reader, "BurstLossDuration");
						break;
					case "TotalAudioQualityCallsSampled":
						// For an empty element nothing is read and TotalAudioQualityCallsSampled
						// keeps its previous value; otherwise the first child node's text is
						// converted without a culture argument, so non-numeric text throws
						// FormatException and values beyond the Int64 range throw
						// OverflowException.
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value = reader.Value;
							destination.TotalAudioQualityCallsSampled = System.Convert.ToInt64(value);
						}
						break;
					}
				}
				if (localReadingSubtree)
				{
					ForwardToNextElement(reader);
				}
			}
			while (ReadNextElement(reader));
		}
	}

	internal class RawCountersType : ComplexContentElement<RawCounters>
	{
		public static RawCountersType Instance(string elementName)
		{
			RawCountersType element = ElementRegistry.Find<RawCountersType>(elementName);
			if (element == null)
			{
				element = new RawCountersType(elementName);
				ElementRegistry.Register(element);
			}
			return element;
		}

		public RawCountersType(string elementName)
			: base(elementName)
		{
		}

		public override void SetContentValues(XmlReader reader, RawCounters destination)
		{
			if (ReadChildElements(reader))
			{
				ForwardToNextElement(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					if (localName == "TotalValue")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value = reader.Value;
							// InvariantCulture fixes '.' as the decimal separator, so "0.25"
							// parses as 0.25 even on a machine whose culture uses a decimal comma.
							destination.TotalValue = System.Convert.ToDouble(value,
								System.Globalization.CultureInfo.InvariantCulture);
						}
					}
					else if (localName == "TotalCount")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value2 = reader.Value;
							destination.TotalCount = System.Convert.ToDouble(value2,
								System.Globalization.CultureInfo.InvariantCulture);
						}
					}
				}
				if (localReadingSubtree)
				{
					ForwardToNextElement(reader);
				}
			}
			while (ReadNextElement(reader));
		}
	}
}
