/*
 * Parses call data records from a session-details response into CallDataRecord objects.
 * CallDataRecordsType looks for a CallDataRecords child and collects one record per CDRData entry
 * into an array. It passes every other child to a ResponseMessageType so the common response
 * fields fill the same destination. CallDataRecordType maps each known child onto a string, number
 * or date property of the record and hands AudioQualityMetrics to AudioQualityMetricsType, which
 * parses a fixed set of float measures plus the codec name. Each parser instance is obtained
 * through a name-keyed ElementRegistry.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Rebex.Ews.Generated
{
	internal class CallDataRecordsType : ComplexContentElement<CallDataRecordsResponse>
	{
		/// <summary>
		/// Fetched once in the constructor under a null name and reused for every child that is not
		/// CallDataRecords.
		/// </summary>
		private ResponseMessageType responseElement;
		/// <summary>
		/// Reassigned from the registry for each CDRData entry; it carries the parser only between
		/// lookup and use.
		/// </summary>
		private CallDataRecordType recordElement;

		public static CallDataRecordsType Instance(string elementName)
		{
			CallDataRecordsType element = ElementRegistry.Find<CallDataRecordsType>(elementName);
			if (element == null)
			{
				element = new CallDataRecordsType(elementName);
				ElementRegistry.Register(element);
			}
			return element;
		}

		public CallDataRecordsType(string elementName)
			: base(elementName)
		{
			responseElement = ResponseMessageType.Instance(null);
		}

		public override void SetContentValues(XmlReader reader, CallDataRecordsResponse destination)
		{
			if (ReadChildElements(reader))
			{
				ForwardToNextElement(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// A later CallDataRecords element replaces the array built from an earlier
					// one, since the property is assigned rather than appended to.
					if (reader.LocalName == "CallDataRecords")
					{
						// The entries are walked through a separate subtree reader, which reports
						// end of input once the CallDataRecords element closes, so iteration
						// cannot run into the following siblings.
						XmlReader subReader = reader.ReadSubtree();
						List<CallDataRecord> elements = new List<CallDataRecord>();
						while (ReadNextChildElement(subReader))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								if (subReader.LocalName == "CDRData")
								{
									recordElement = CallDataRecordType.Instance("CDRData");
									elements.Add(recordElement.Read(subReader.ReadSubtree()));
									ForwardToEndElement(reader, "CDRData");
								}
							}
							ForwardToNextElement(subReader);
						}
						// With no CDRData children the list stays empty and the property gets a
						// zero-length array, not null.
						destination.CallDataRecords = elements.ToArray();
					}
					else
					{
						// The whole destination is passed, so the response parser writes its
						// fields onto the same object that holds the records array.
						responseElement.SetContentValues(reader, destination);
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

	internal class CallDataRecordType : ComplexContentElement<CallDataRecord>
	{
		private AudioQualityMetricsType metricsElement;

		public static CallDataRecordType Instance(string elementName)
		{
			CallDataRecordType element = ElementRegistry.Find<CallDataRecordType>(elementName);
			if (element == null)
			{
				element = new CallDataRecordType(elementName);
				ElementRegistry.Register(element);
			}
			return element;
		}

		public CallDataRecordType(string elementName)
			: base(elementName)
		{
		}

		public override void SetContentValues(XmlReader reader, CallDataRecord destination)
		{
			// ReadChildElements is checked first; when it returns true, ForwardToNextElement
			// positions the reader before the first pass of the loop, which always runs at least
			// once.
			if (ReadChildElements(reader))
			{
				ForwardToNextElement(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					switch (localName)
					{
					case "CallStartTime":
						// As for every scalar case below, an empty element is skipped and the
						// property keeps its previous value; otherwise the element's first child
						// node, normally its text, supplies the value.
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							// Convert.ToDateTime uses the invariant culture and throws on text it
							// cannot parse, which aborts the whole record.
							destination.CallStartTime = System.Convert.ToDateTime(
								reader.Value, System.Globalization.CultureInfo.InvariantCulture);
						}
						break;
					case "CallType":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							// String fields are copied verbatim from the text node, with no
							// trimming or validation.
							destination.CallType = reader.Value;
						}
						break;
					case "CallIdentity":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							destination.CallIdentity = reader.Value;
						}
						break;
					case "ParentCallIdentity":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							destination.ParentCallIdentity = reader.Value;
						}
						break;
					case "UMServerName":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							destination.UMServerName = reader.Value;
						}
						break;
					// DialPlanGuid is stored as the raw string; nothing here checks that it is a
					// well-formed GUID.
					case "DialPlanGuid":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							destination.DialPlanGuid = reader.Value;
						}
						break;
					case "DialPlanName":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							destination.DialPlanName = reader.Value;
						}
						break;
					case "CallDuration":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							// Converted without a culture argument; text such as "3.5" throws
							// FormatException and anything above 2147483647 throws
							// OverflowException, and either exception propagates out of this
							// method.
							destination.CallDuration = System.Convert.ToInt32(reader.Value);
						}
						break;
					case "IPGatewayAddress":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							destination.IPGatewayAddress = reader.Value;
						}
						break;
					case "IPGatewayName":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							destination.IPGatewayName = reader.Value;
						}
						break;
					case "GatewayGuid":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							destination.GatewayGuid = reader.Value;
						}
						break;
					case "CalledPhoneNumber":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							destination.CalledPhoneNumber = reader.Value;
						}
						break;
					case "CallerPhoneNumber":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							destination.CallerPhoneNumber = reader.Value;
						}
						break;
					case "OfferResult":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							destination.OfferResult = reader.Value;
						}
						break;
					case "DropCallReason":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							destination.DropCallReason = reader.Value;
						}
						break;
					case "ReasonForCall":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							destination.ReasonForCall = reader.Value;
						}
						break;
					case "TransferredNumber":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							destination.TransferredNumber = reader.Value;
						}
						break;
					case "DialedString":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							destination.DialedString = reader.Value;
						}
						break;
					case "CallerMailboxAlias":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							destination.CallerMailboxAlias = reader.Value;
						}
						break;
					case "CalleeMailboxAlias":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							destination.CalleeMailboxAlias = reader.Value;
						}
						break;
					case "CallerLegacyExchangeDN":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							destination.CallerLegacyExchangeDN = reader.Value;
						}
						break;
					case "CalleeLegacyExchangeDN":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							destination.CalleeLegacyExchangeDN = reader.Value;
						}
						break;
					case "AutoAttendantName":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							destination.AutoAttendantName = reader.Value;
						}
						break;
					case "AudioQualityMetrics":
						metricsElement = AudioQualityMetricsType.Instance("AudioQualityMetrics");
						// Metrics are parsed through a subtree reader confined to
						// AudioQualityMetrics, and ForwardToEndElement is then called with the
						// same name before the outer loop continues.
						destination.AudioQualityMetrics = metricsElement.Read(reader.ReadSubtree());
						ForwardToEndElement(reader, "AudioQualityMetrics");
						break;
					case "CreationTime":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							// Parsed like CallStartTime, so an unparsable timestamp throws here as
							// well.
							destination.CreationTime = System.Convert.ToDateTime(
								reader.Value, System.Globalization.CultureInfo.InvariantCulture);
						}
						break;
					}
				}
				// When localReadingSubtree is set, ForwardToNextElement runs after each child
				// before ReadNextElement decides whether the loop continues.
				if (localReadingSubtree)
				{
					ForwardToNextElement(reader);
				}
			}
			while (ReadNextElement(reader));
		}
	}

	internal class AudioQualityMetricsType : ComplexContentElement<AudioQualityMetrics>
	{
		/// <summary>
		/// Same find-or-create lookup as the other types: one registered instance per element name.
		/// </summary>
		public static AudioQualityMetricsType Instance(string elementName)
		{
			AudioQualityMetricsType element = ElementRegistry.Find<AudioQualityMetricsType>(elementName);
			if (element == null)
			{
				element = new AudioQualityMetricsType(elementName);
				ElementRegistry.Register(element);
			}
			return element;
		}

		public AudioQualityMetricsType(string elementName)
			: base(elementName)
		{
		}

		public override void SetContentValues(XmlReader reader, AudioQualityMetrics destination)
		{
			if (ReadChildElements(reader))
			{
				ForwardToNextElement(reader);
			}
			do
			{
				// Unknown children are ignored and leave every property untouched.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					switch (localName)
					{
					case "NMOS":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							// Values are single-precision, so a measure such as "3.14159265" keeps
							// only about seven significant digits; InvariantCulture makes '.' the
							// decimal separator regardless of machine culture.
							destination.NMOS = System.Convert.ToSingle(
								reader.Value, System.Globalization.CultureInfo.InvariantCulture);
						}
						break;
					case "NMOSDegradation":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							destination.NMOSDegradation = System.Convert.ToSingle(
								reader.Value, System.Globalization.CultureInfo.InvariantCulture);
						}
						break;
					case "NMOSDegradationPacketLoss":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							destination.NMOSDegradationPacketLoss = System.Convert.ToSingle(
								reader.Value, System.Globalization.CultureInfo.InvariantCulture);
						}
						break;
					case "NMOSDegradationJitter":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							destination.NMOSDegradationJitter = System.Convert.ToSingle(
								reader.Value, System.Globalization.CultureInfo.InvariantCulture);
						}
						break;
					case "Jitter":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							destination.Jitter = System.Convert.ToSingle(
								reader.Value, System.Globalization.CultureInfo.InvariantCulture);
						}
						break;
					case "PacketLoss":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							destination.PacketLoss = System.Convert.ToSingle(
								reader.Value, System.Globalization.CultureInfo.InvariantCulture);
						}
						break;
					case "RoundTrip":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							destination.RoundTrip = System.Convert.ToSingle(
								reader.Value, System.Globalization.CultureInfo.InvariantCulture);
						}
						break;
					case "BurstDensity":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							destination.BurstDensity = System.Convert.ToSingle(
								reader.Value, System.Globalization.CultureInfo.InvariantCulture);
						}
						break;
					case "BurstDuration":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							destination.BurstDuration = System.Convert.ToSingle(
								reader.Value, System.Globalization.CultureInfo.InvariantCulture);
						}
						break;
					case "AudioCodec":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							// The codec is the only non-numeric metric in this switch and is
							// copied as text.
							destination.AudioCodec = reader.Value;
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
}
