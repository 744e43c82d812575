/*
 * Turns XML response elements into typed objects: mailbox call statistics, audio quality averages
 * and metrics, call data records, recognition results, photo data and retention policy tags. Each
 * serializer is fetched through GetInstance, which reuses one cached instance per serializer type
 * and local name. ReadElement walks the nodes of its element, switches on each node's local name
 * and converts the text content into a property. A nested element is handed to a child serializer
 * through Deserialize on a ReadSubtree reader, then stepped past with SkipElement. Result
 * serializers pass any name they do not match to a shared ResolverInformResultSerializer, so one
 * value object collects both its own fields and the common result fields.
 */
using System;
using System.Globalization;
using System.Xml;
using System.Collections.Generic;
using Rebex.Net;

namespace Rebex.Net.Servers.Resolve {
	/// <summary>
	/// XML serializers.
	/// </summary>
	/// <exclude/>
	#region MailboxInformation

	//
	// MailboxInformation serializer
	//	
	
	internal class MailboxInformationSerializer : XmlElementSerializer<MailboxInformation> {
		/// <summary>
		/// Holds the child serializer for the AudioMetricsAverages element; it is reassigned from
		/// the cache each time that element appears, so it carries no per-document state.
		/// </summary>
		private AudioMetricsAveragesSerializer audioMetricsAveragesSerializer;
		/// <summary>
		/// Looks up a serializer for this type and local name in SerializerCache and creates and
		/// registers one only on a miss, so later calls with the same name return the first
		/// instance.
		/// </summary>
		public static MailboxInformationSerializer GetInstance(string localName) {
			MailboxInformationSerializer instance = SerializerCache.Find<MailboxInformationSerializer>(localName);
			if (instance == null) {
				instance=new MailboxInformationSerializer(localName);
				SerializerCache.Add(instance);
			}
			return instance;
		}

		public MailboxInformationSerializer(string localName):base(localName) {
		}
		/// <summary>
		/// Fills the caller's value in place: properties whose elements are absent or self-closing
		/// keep whatever value the object already held, and names not listed in the switch are
		/// passed over without error.
		/// </summary>
		public override void ReadElement(XmlReader reader, MailboxInformation value) {
			// When the reader still sits on the opening node, it is moved past it so the loop
			// starts on the first child node.
			if (IsAtStart(reader)) {
				MoveNext(reader);
			}
			do {
				// Both elements and attributes are matched by local name, so an attribute with one
				// of these names is read the same way as a child element.
				if (reader.NodeType==XmlNodeType.Element || reader.NodeType==XmlNodeType.Attribute) {
					switch (reader.LocalName) {
					case "AutoAttendantCalls":
						// A self-closing element such as <AutoAttendantCalls/> has no text node,
						// so the property is left untouched rather than parsed.
						if (reader.IsEmptyElement) {
							break;
						}
						// Steps onto the element's text node so that Value returns the content,
						// for example the text 42 inside
						// <AutoAttendantCalls>42</AutoAttendantCalls>.
						reader.Read();
						string autoAttendantCalls=reader.Value;
						// Convert.ToInt64 turns text such as 42 into 42L; non-numeric text throws
						// FormatException and values beyond the Int64 range throw
						// OverflowException, which ends the whole read.
						value.AutoAttendantCalls = Convert.ToInt64(autoAttendantCalls);
						break;
					case "FailedCalls":
						if (reader.IsEmptyElement) {
							break;
						}
						reader.Read();
						string failedCalls=reader.Value;
						value.FailedCalls = Convert.ToInt64(failedCalls);
						break;
					case "FaxCalls":
						if (reader.IsEmptyElement) {
							break;
						}
						reader.Read();
						string faxCalls=reader.Value;
						value.FaxCalls = Convert.ToInt64(faxCalls);
						break;
					case "MissedCalls":
						if (reader.IsEmptyElement) {
							break;
						}
						reader.Read();
						string missedCalls=reader.Value;
						value.MissedCalls = Convert.ToInt64(missedCalls);
						break;
					case "OtherCalls":
						if (reader.IsEmptyElement) {
							break;
						}
						reader.Read();
						string otherCalls=reader.Value;
						value.OtherCalls = Convert.ToInt64(otherCalls);
						break;
					case "OutboundCalls":
						if (reader.IsEmptyElement) {
							break;
						}
						reader.Read();
						string outboundCalls=reader.Value;
						value.OutboundCalls = Convert.ToInt64(outboundCalls);
						break;
					case "SubscriberAccessCalls":
						if (reader.IsEmptyElement) {
							break;
						}
						reader.Read();
						string subscriberAccessCalls=reader.Value;
						value.SubscriberAccessCalls = Convert.ToInt64(subscriberAccessCalls);
						break;
					case "VoiceMailCalls":
						if (reader.IsEmptyElement) {
							break;
						}
						reader.Read();
						string voiceMailCalls=reader.Value;
						value.VoiceMailCalls = Convert.ToInt64(voiceMailCalls);
						break;
					case "TotalCalls":
						if (reader.IsEmptyElement) {
							break;
						}
						reader.Read();
						string totalCalls=reader.Value;
						value.TotalCalls = Convert.ToInt64(totalCalls);
						break;
					case "Date":
						if (reader.IsEmptyElement) {
							break;
						}
						reader.Read();
						string date=reader.Value;
						// XmlConvert parses the XML Schema format and keeps the time zone kind
						// as sent, so the result does not depend on machine settings.
						value.Date = XmlConvert.ToDateTime(
							date, XmlDateTimeSerializationMode.RoundtripKind);
						break;
					// The averages element holds its own children, so it is read by a separate
					// serializer over a subtree reader that cannot move beyond this element.
					case "AudioMetricsAverages":
						audioMetricsAveragesSerializer = AudioMetricsAveragesSerializer.GetInstance("AudioMetricsAverages");
						value.AudioMetricsAverages = audioMetricsAveragesSerializer.Deserialize(reader.ReadSubtree());
						// After the subtree reader is done, the outer reader is moved past the
						// AudioMetricsAverages element so its children are not seen again by this
						// switch.
						SkipElement(reader, "AudioMetricsAverages");
						break;
					}
				}
				// The reader only moves on here when AdvanceAfterElement is set; the loop then
				// ends once HasNext reports no further node.
				if (AdvanceAfterElement) {
					MoveNext(reader);
				}
			} while (HasNext(reader));
		}
	}

	#endregion

	#region AudioMetricsAverages

	//
	// AudioMetricsAverages serializer
	//	
	
	internal class AudioMetricsAveragesSerializer : XmlElementSerializer<AudioMetricsAverages> {
		/// <summary>
		/// One field serves all six Average-typed children, and each case below fetches the
		/// serializer cached under that child's own local name before using it.
		/// </summary>
		private AverageSerializer averageSerializer;
		public static AudioMetricsAveragesSerializer GetInstance(string localName) {
			AudioMetricsAveragesSerializer instance = SerializerCache.Find<AudioMetricsAveragesSerializer>(localName);
			if (instance == null) {
				instance=new AudioMetricsAveragesSerializer(localName);
				SerializerCache.Add(instance);
			}
			return instance;
		}

		public AudioMetricsAveragesSerializer(string localName):base(localName) {
		}
		/// <summary>
		/// Six children share the Average shape and are each read by a nested serializer; only the
		/// sampled-call count is plain text.
		/// </summary>
		public override void ReadElement(XmlReader reader, AudioMetricsAverages value) {
			if (IsAtStart(reader)) {
				MoveNext(reader);
			}
			do {
				if (reader.NodeType==XmlNodeType.Element || reader.NodeType==XmlNodeType.Attribute) {
					switch (reader.LocalName) {
					case "NMOS":
						// The cache key includes the local name, so NMOS, Jitter and the others
						// each get their own AverageSerializer instance even though the type is
						// the same.
						averageSerializer = AverageSerializer.GetInstance("NMOS");
						value.Nmos = averageSerializer.Deserialize(reader.ReadSubtree());
						// Moves the outer reader past the NMOS element once its subtree has been
						// consumed, so the loop resumes with the next sibling.
						SkipElement(reader, "NMOS");
						break;
					case "NMOSDegradation":
						averageSerializer = AverageSerializer.GetInstance("NMOSDegradation");
						value.NmosDegradation = averageSerializer.Deserialize(reader.ReadSubtree());
						SkipElement(reader, "NMOSDegradation");
						break;
					case "Jitter":
						averageSerializer = AverageSerializer.GetInstance("Jitter");
						value.Jitter = averageSerializer.Deserialize(reader.ReadSubtree());
						SkipElement(reader, "Jitter");
						break;
					case "PercentPacketLoss":
						averageSerializer = AverageSerializer.GetInstance("PercentPacketLoss");
						value.PercentPacketLoss = averageSerializer.Deserialize(reader.ReadSubtree());
						SkipElement(reader, "PercentPacketLoss");
						break;
					case "RoundTrip":
						averageSerializer = AverageSerializer.GetInstance("RoundTrip");
						value.RoundTrip = averageSerializer.Deserialize(reader.ReadSubtree());
						SkipElement(reader, "RoundTrip");
						break;
					case "BurstLossDuration":
						averageSerializer = AverageSerializer.GetInstance("BurstLossDuration");
						value.BurstLossDuration = averageSerializer.Deserialize(reader.ReadSubtree());
						SkipElement(reader, "BurstLossDuration");
						break;
					case "TotalAudioQualityCallsSampled":
						if (reader.IsEmptyElement) {
							break;
						}
						reader.Read();
						string totalAudioQualityCallsSampled=reader.Value;
						// A count such as 120 becomes 120L; a non-integer text throws
						// FormatException and aborts the read.
						value.TotalAudioQualityCallsSampled = Convert.ToInt64(totalAudioQualityCallsSampled);
						break;
					}
				}
				if (AdvanceAfterElement) {
					MoveNext(reader);
				}
			} while (HasNext(reader));
		}
	}

	#endregion

	#region Average

	//
	// Average serializer
	//	
	
	internal class AverageSerializer : XmlElementSerializer<Average> {
		/// <summary>
		/// Same find-or-create lookup as the other serializers, keyed by this type and the child's
		/// local name.
		/// </summary>
		public static AverageSerializer GetInstance(string localName) {
			AverageSerializer instance = SerializerCache.Find<AverageSerializer>(localName);
			if (instance == null) {
				instance=new AverageSerializer(localName);
				SerializerCache.Add(instance);
			}
			return instance;
		}

		public AverageSerializer(string localName):base(localName) {
		}
		/// <summary>
		/// Reads the two numbers of an average; any other child name is ignored.
		/// </summary>
		public override void ReadElement(XmlReader reader, Average value) {
			if (IsAtStart(reader)) {
				MoveNext(reader);
			}
			do {
				if (reader.NodeType==XmlNodeType.Element || reader.NodeType==XmlNodeType.Attribute) {
					switch (reader.LocalName) {
					case "TotalValue":
						if (reader.IsEmptyElement) {
							break;
						}
						reader.Read();
						string totalValue=reader.Value;
						// Parsed with the invariant culture, so text such as 12.5 gives 12.5
						// whether or not the machine uses a comma as its decimal separator.
						value.TotalValue = Convert.ToDouble(
							totalValue, CultureInfo.InvariantCulture);
						break;
					case "TotalCount":
						if (reader.IsEmptyElement) {
							break;
						}
						reader.Read();
						string totalCount=reader.Value;
						// The count is also stored as a double, so text such as 3 gives 3.0 and a
						// fractional count is accepted.
						value.TotalCount = Convert.ToDouble(
							totalCount, CultureInfo.InvariantCulture);
						break;
					}
				}
				if (AdvanceAfterElement) {
					MoveNext(reader);
				}
			} while (HasNext(reader));
		}
	}

	#endregion

	#region CallDataRecords

	//
	// CallDataRecords serializer
	//	
	
	internal class CallDataRecordsSerializer : XmlElementSerializer<CallDataRecords> {
		/// <summary>
		/// Shared reader for the fields common to every result; it is obtained once in the
		/// constructor and used for every name the switch does not match.
		/// </summary>
		private ResolverInformResultSerializer resultSerializer;
		/// <summary>
		/// Reassigned from the cache for each CDRData entry, so it holds no per-record state.
		/// </summary>
		private CallDataRecordSerializer callDataRecordSerializer;
		public static CallDataRecordsSerializer GetInstance(string localName) {
			CallDataRecordsSerializer instance = SerializerCache.Find<CallDataRecordsSerializer>(localName);
			if (instance == null) {
				instance=new CallDataRecordsSerializer(localName);
				SerializerCache.Add(instance);
			}
			return instance;
		}

		public CallDataRecordsSerializer(string localName):base(localName) {
			// The common result reader is registered under a null local name, so every result
			// serializer in this document that asks for it receives the same cached instance.
			resultSerializer = ResolverInformResultSerializer.GetInstance(null);
		}
		/// <summary>
		/// Collects the entries of the CallDataRecords list into an array, and passes everything
		/// else to the common result reader.
		/// </summary>
		public override void ReadElement(XmlReader reader, CallDataRecords value) {
			if (IsAtStart(reader)) {
				MoveNext(reader);
			}
			do {
				if (reader.NodeType==XmlNodeType.Element || reader.NodeType==XmlNodeType.Attribute) {
					string cdrDataLocalName=reader.LocalName;
					switch (cdrDataLocalName) {
					case "CallDataRecords":
						// A subtree reader keeps the loop inside the CallDataRecords element, so
						// reading stops at its end tag.
						XmlReader recordsReader = reader.ReadSubtree();
						// A fresh list is built on every read, so Records is replaced, not
						// appended to; a list with no CDRData entries yields an empty array.
						List<CallDataRecord> records = new List<CallDataRecord>();
						while (ReadNext(recordsReader)) {
							if (reader.NodeType == XmlNodeType.Element) {
								if (recordsReader.LocalName == "CDRData") {
									callDataRecordSerializer = CallDataRecordSerializer.GetInstance("CDRData");
									// Each CDRData entry is parsed by its own subtree reader and
									// appended in document order, so the array keeps the order of
									// the XML.
									records.Add(callDataRecordSerializer.Deserialize(recordsReader.ReadSubtree()));
									SkipElement(reader, "CDRData");
								}
							}
							MoveNext(recordsReader);
						}
						// ToArray copies the gathered records; three CDRData entries give an array
						// of length three.
						value.Records = records.ToArray();
						break;
					default:
						// The same value object is passed through, so the common reader writes its
						// fields straight into this CallDataRecords instance.
						resultSerializer.ReadElement(reader, value);
						break;
					}
				}
				if (AdvanceAfterElement) {
					MoveNext(reader);
				}
			} while (HasNext(reader));
		}
	}
	#endregion

	#region CallDataRecord

	//
	// CallDataRecord serializer
	//	
	
	internal class CallDataRecordSerializer : XmlElementSerializer<CallDataRecord> {
		/// <summary>
		/// Child serializer for the nested AudioQualityMetrics element, fetched from the cache when
		/// that element appears.
		/// </summary>
		private AudioQualityMetricsSerializer audioQualityMetricsSerializer;
		public static CallDataRecordSerializer GetInstance(string localName) {
			CallDataRecordSerializer instance = SerializerCache.Find<CallDataRecordSerializer>(localName);
			if (instance == null) {
				instance=new CallDataRecordSerializer(localName);
				SerializerCache.Add(instance);
			}
			return instance;
		}

		public CallDataRecordSerializer(string localName):base(localName) {
		}
		/// <summary>
		/// Reads one call record; most fields are copied as raw strings, while the start time,
		/// creation time and duration are converted.
		/// </summary>
		public override void ReadElement(XmlReader reader, CallDataRecord value) {
			if (IsAtStart(reader)) {
				MoveNext(reader);
			}
			do {
				if (reader.NodeType==XmlNodeType.Element || reader.NodeType==XmlNodeType.Attribute) {
					switch (reader.LocalName) {
					case "CallStartTime":
						if (reader.IsEmptyElement) {
							break;
						}
						reader.Read();
						string callStartTime=reader.Value;
						// Convert.ToDateTime with the invariant culture accepts the common
						// invariant date and time layouts; text it cannot parse throws
						// FormatException.
						value.CallStartTime = Convert.ToDateTime(
							callStartTime, CultureInfo.InvariantCulture);
						break;
					case "CallType":
						if (reader.IsEmptyElement) {
							break;
						}
						reader.Read();
						string callType=reader.Value;
						// Text fields are stored without trimming or validation; an element
						// written as an open and close tag with nothing between them yields an
						// empty string, while a self-closing one leaves the property unchanged.
						value.CallType = callType;
						break;
					case "CallIdentity":
						if (reader.IsEmptyElement) {
							break;
						}
						reader.Read();
						string callIdentity=reader.Value;
						value.CallIdentity = callIdentity;
						break;
					case "ParentCallIdentity":
						if (reader.IsEmptyElement) {
							break;
						}
						reader.Read();
						string parentCallIdentity=reader.Value;
						value.ParentCallIdentity = parentCallIdentity;
						break;
					case "UMServerName":
						if (reader.IsEmptyElement) {
							break;
						}
						reader.Read();
						string uMServerName=reader.Value;
						value.UMServerName = uMServerName;
						break;
					case "DialPlanGuid":
						if (reader.IsEmptyElement) {
							break;
						}
						reader.Read();
						string dialPlanGuid=reader.Value;
						value.DialPlanGuid = dialPlanGuid;
						break;
					case "DialPlanName":
						if (reader.IsEmptyElement) {
							break;
						}
						reader.Read();
						string dialPlanName=reader.Value;
						value.DialPlanName = dialPlanName;
						break;
					case "CallDuration":
						if (reader.IsEmptyElement) {
							break;
						}
						reader.Read();
						string callDuration=reader.Value;
						// The duration is an Int32, so text such as 95 gives 95, and values above
						// 2147483647 throw OverflowException.
						value.CallDuration = Convert.ToInt32(callDuration);
						break;
					case "IPGatewayAddress":
						if (reader.IsEmptyElement) {
							break;
						}
						reader.Read();
						string iPGatewayAddress=reader.Value;
						value.IPGatewayAddress = iPGatewayAddress;
						break;
					case "IPGatewayName":
						if (reader.IsEmptyElement) {
							break;
						}
						reader.Read();
						string iPGatewayName=reader.Value;
						value.IPGatewayName = iPGatewayName;
						break;
					case "GatewayGuid":
						if (reader.IsEmptyElement) {
							break;
						}
						reader.Read();
						string gatewayGuid=reader.Value;
						value.GatewayGuid = gatewayGuid;
						break;
					case "CalledPhoneNumber":
						if (reader.IsEmptyElement) {
							break;
						}
						reader.Read();
						string calledPhoneNumber=reader.Value;
						value.CalledPhoneNumber = calledPhoneNumber;
						break;
					case "CallerPhoneNumber":
						if (reader.IsEmptyElement) {
							break;
						}
						reader.Read();
						string callerPhoneNumber=reader.Value;
						value.CallerPhoneNumber = callerPhoneNumber;
						break;
					case "OfferResult":
						if (reader.IsEmptyElement) {
							break;
						}
						reader.Read();
						string offerResult=reader.Value;
						value.OfferResult = offerResult;
						break;
					case "DropCallReason":
						if (reader.IsEmptyElement) {
							break;
						}
						reader.Read();
						string dropCallReason=reader.Value;
						value.DropCallReason = dropCallReason;
						break;
					case "ReasonForCall":
						if (reader.IsEmptyElement) {
							break;
						}
						reader.Read();
						string reasonForCall=reader.Value;
						value.ReasonForCall = reasonForCall;
						break;
					case "TransferredNumber":
						if (reader.IsEmptyElement) {
							break;
						}
						reader.Read();
						string transferredNumber=reader.Value;
						value.TransferredNumber = transferredNumber;
						break;
					case "DialedString":
						if (reader.IsEmptyElement) {
							break;
						}
						reader.Read();
						string dialedString=reader.Value;
						value.DialedString = dialedString;
						break;
					case "CallerMailboxAlias":
						if (reader.IsEmptyElement) {
							break;
						}
						reader.Read();
						string callerMailboxAlias=reader.Value;
						value.CallerMailboxAlias = callerMailboxAlias;
						break;
					case "CalleeMailboxAlias":
						if (reader.IsEmptyElement) {
							break;
						}
						reader.Read();
						string calleeMailboxAlias=reader.Value;
						value.CalleeMailboxAlias = calleeMailboxAlias;
						break;
					case "CallerLegacyExchangeDN":
						if (reader.IsEmptyElement) {
							break;
						}
						reader.Read();
						string callerLegacyExchangeDN=reader.Value;
						value.CallerLegacyExchangeDN = callerLegacyExchangeDN;
						break;
					case "CalleeLegacyExchangeDN":
						if (reader.IsEmptyElement) {
							break;
						}
						reader.Read();
						string calleeLegacyExchangeDN=reader.Value;
						value.CalleeLegacyExchangeDN = calleeLegacyExchangeDN;
						break;
					case "AutoAttendantName":
						if (reader.IsEmptyElement) {
							break;
						}
						reader.Read();
						string autoAttendantName=reader.Value;
						value.AutoAttendantName = autoAttendantName;
						break;
					// The quality metrics sit in a nested element with their own children, so they
					// are parsed by a separate serializer over a subtree.
					case "AudioQualityMetrics":
						audioQualityMetricsSerializer = AudioQualityMetricsSerializer.GetInstance("AudioQualityMetrics");
						value.AudioQualityMetrics = audioQualityMetricsSerializer.Deserialize(reader.ReadSubtree());
						// Steps the outer reader past the metrics element so the next
						// CallDataRecord field is read from the right place.
						SkipElement(reader, "AudioQualityMetrics");
						break;
					case "CreationTime":
						if (reader.IsEmptyElement) {
							break;
						}
						reader.Read();
						string creationTime=reader.Value;
						// Uses the same invariant-culture parsing as CallStartTime, so both times
						// are read the same way.
						value.CreationTime = Convert.ToDateTime(
							creationTime, CultureInfo.InvariantCulture);
						break;
					}
				}
				if (AdvanceAfterElement) {
					MoveNext(reader);
				}
			} while (HasNext(reader));
		}
	}

	#endregion

	#region AudioQualityMetrics

	//
	// AudioQualityMetrics serializer
	//	
	
	internal class AudioQualityMetricsSerializer : XmlElementSerializer<AudioQualityMetrics> {
		public static AudioQualityMetricsSerializer GetInstance(string localName) {
			AudioQualityMetricsSerializer instance = SerializerCache.Find<AudioQualityMetricsSerializer>(localName);
			if (instance == null) {
				instance=new AudioQualityMetricsSerializer(localName);
				SerializerCache.Add(instance);
			}
			return instance;
		}

		public AudioQualityMetricsSerializer(string localName):base(localName) {
		}
		/// <summary>
		/// Reads per-call quality figures; all numeric values are single precision and parsed with
		/// the invariant culture, and AudioCodec is kept as text.
		/// </summary>
		public override void ReadElement(XmlReader reader, AudioQualityMetrics value) {
			if (IsAtStart(reader)) {
				MoveNext(reader);
			}
			do {
				if (reader.NodeType==XmlNodeType.Element || reader.NodeType==XmlNodeType.Attribute) {
					switch (reader.LocalName) {
					case "NMOS":
						if (reader.IsEmptyElement) {
							break;
						}
						reader.Read();
						string nmos=reader.Value;
						// Metrics are parsed as single precision with the invariant culture, so
						// text such as "3.9" reads the same on every machine.
						value.Nmos = Convert.ToSingle(nmos, CultureInfo.InvariantCulture);
						break;
					case "NMOSDegradation":
						if (reader.IsEmptyElement) {
							break;
						}
						reader.Read();
						string nMOSDegradation=reader.Value;
						// Same invariant single-precision parse as NMOS; text that is not a number
						// throws FormatException.
						value.NmosDegradation = Convert.ToSingle(
							nMOSDegradation, CultureInfo.InvariantCulture);
						break;
					case "NMOSDegradationPacketLoss":
						if (reader.IsEmptyElement) {
							break;
						}
						reader.Read();
						string nMOSDegradationPacketLoss=reader.Value;
						value.NmosDegradationPacketLoss = Convert.ToSingle(
							nMOSDegradationPacketLoss, CultureInfo.InvariantCulture);
						break;
					case "NMOSDegradationJitter":
						if (reader.IsEmptyElement) {
							break;
						}
						reader.Read();
						string nMOSDegradationJitter=reader.Value;
						value.NmosDegradationJitter = Convert.ToSingle(
							nMOSDegradationJitter, CultureInfo.InvariantCulture);
						break;
					case "Jitter":
						if (reader.IsEmptyElement) {
							break;
						}
						reader.Read();
						string jitter=reader.Value;
						// Text such as 12.25 becomes 12.25f; single precision keeps about seven
						// significant digits, so longer values are rounded.
						value.Jitter = Convert.ToSingle(jitter, CultureInfo.InvariantCulture);
						break;
					case "PacketLoss":
						if (reader.IsEmptyElement) {
							break;
						}
						reader.Read();
						string packetLoss=reader.Value;
						value.PacketLoss = Convert.ToSingle(
							packetLoss, CultureInfo.InvariantCulture);
						break;
					case "RoundTrip":
						if (reader.IsEmptyElement) {
							break;
						}
						reader.Read();
						string roundTrip=reader.Value;
						value.RoundTrip = Convert.ToSingle(roundTrip, CultureInfo.InvariantCulture);
						break;
					case "BurstDensity":
						if (reader.IsEmptyElement) {
							break;
						}
						reader.Read();
						string burstDensity=reader.Value;
						value.BurstDensity = Convert.ToSingle(
							burstDensity, CultureInfo.InvariantCulture);
						break;
					case "BurstDuration":
						if (reader.IsEmptyElement) {
							break;
						}
						reader.Read();
						string burstDuration=reader.Value;
						value.BurstDuration = Convert.ToSingle(
							burstDuration, CultureInfo.InvariantCulture);
						break;
					case "AudioCodec":
						if (reader.IsEmptyElement) {
							break;
						}
						reader.Read();
						string audioCodec=reader.Value;
						// The codec name is stored as it appears, with no mapping to a fixed set
						// of values.
						value.AudioCodec = audioCodec;
						break;
					}
				}
				if (AdvanceAfterElement) {
					MoveNext(reader);
				}
			} while (HasNext(reader));
		}
	}
	#endregion

	#region EmptyResult

	//
	// EmptyResult serializer
	//	
	
	internal class EmptyResultSerializer : XmlElementSerializer<EmptyResult> {
		/// <summary>
		/// Common result reader, shared through the cache under a null local name.
		/// </summary>
		private ResolverInformResultSerializer resultSerializer;
		public static EmptyResultSerializer GetInstance(string localName) {
			EmptyResultSerializer instance = SerializerCache.Find<EmptyResultSerializer>(localName);
			if (instance == null) {
				instance=new EmptyResultSerializer(localName);
				SerializerCache.Add(instance);
			}
			return instance;
		}

		public EmptyResultSerializer(string localName):base(localName) {
			resultSerializer = ResolverInformResultSerializer.GetInstance(null);
		}
		/// <summary>
		/// The result type has no fields of its own here, so every element or attribute is handed
		/// to the common result reader.
		/// </summary>
		public override void ReadElement(XmlReader reader, EmptyResult value) {
			if (IsAtStart(reader)) {
				MoveNext(reader);
			}
			do {
				if (reader.NodeType==XmlNodeType.Element || reader.NodeType==XmlNodeType.Attribute) {
					// The value is passed through unchanged, so whatever fields the common reader
					// fills end up on this EmptyResult.
					resultSerializer.ReadElement(reader, value);
				}
				if (AdvanceAfterElement) {
					MoveNext(reader);
				}
			} while (HasNext(reader));
		}
	}

	#endregion

	#region RecognitionResultRecord

	//
	// RecognitionResultRecord serializer
	//	
	
	internal class RecognitionResultRecordSerializer : XmlElementSerializer<RecognitionResultRecord> {
		/// <summary>
		/// Common result reader for names other than RecognitionResult.
		/// </summary>
		private ResolverInformResultSerializer resultSerializer;
		/// <summary>
		/// Child serializer for the RecognitionResult element, fetched from the cache when that
		/// element is met.
		/// </summary>
		private RecognitionResultSerializer recognitionResultSerializer;
		public static RecognitionResultRecordSerializer GetInstance(string localName) {
			RecognitionResultRecordSerializer instance = SerializerCache.Find<RecognitionResultRecordSerializer>(localName);
			if (instance == null) {
				instance=new RecognitionResultRecordSerializer(localName);
				SerializerCache.Add(instance);
			}
			return instance;
		}

		public RecognitionResultRecordSerializer(string localName):base(localName) {
			resultSerializer = ResolverInformResultSerializer.GetInstance(null);
		}
		/// <summary>
		/// Reads one RecognitionResult child through a nested serializer and sends every other name
		/// to the common result reader.
		/// </summary>
		public override void ReadElement(XmlReader reader, RecognitionResultRecord value) {
			if (IsAtStart(reader)) {
				MoveNext(reader);
			}
			do {
				if (reader.NodeType==XmlNodeType.Element || reader.NodeType==XmlNodeType.Attribute) {
					string res0LocalName=reader.LocalName;
					switch (res0LocalName) {
					case "RecognitionResult":
						recognitionResultSerializer = RecognitionResultSerializer.GetInstance("RecognitionResult");
						// The nested serializer works on a subtree reader, so it cannot read past
						// the end of the RecognitionResult element.
						value.RecognitionResult = recognitionResultSerializer.Deserialize(reader.ReadSubtree());
						SkipElement(reader, "RecognitionResult");
						break;
					default:
						// Any other element, such as a status or error field, goes to the common
						// result reader, which fills it into the same value.
						resultSerializer.ReadElement(reader, value);
						break;
					}
				}
				if (AdvanceAfterElement) {
					MoveNext(reader);
				}
			} while (HasNext(reader));
		}
	}

	#endregion

	#region RecognitionResult

	//
	// RecognitionResult serializer
	//	
	
	internal class RecognitionResultSerializer : XmlElementSerializer<RecognitionResult> {
		public static RecognitionResultSerializer GetInstance(string localName) {
			RecognitionResultSerializer instance = SerializerCache.Find<RecognitionResultSerializer>(localName);
			if (instance == null) {
				instance=new RecognitionResultSerializer(localName);
				SerializerCache.Add(instance);
			}
			return instance;
		}

		public RecognitionResultSerializer(string localName):base(localName) {
		}
		/// <summary>
		/// Picks out only the Result name; attribute nodes reach the switch because the node-type
		/// test lets attributes through.
		/// </summary>
		public override void ReadElement(XmlReader reader, RecognitionResult value) {
			if (IsAtStart(reader)) {
				MoveNext(reader);
			}
			do {
				if (reader.NodeType==XmlNodeType.Element || reader.NodeType==XmlNodeType.Attribute) {
					string res0LocalName=reader.LocalName;
					switch (res0LocalName) {
					case "Result":
						// Result is an attribute; ReadContentAsString reads its value.
						value.Result = reader.ReadContentAsString();
						break;
					}
				}
				if (AdvanceAfterElement) {
					MoveNext(reader);
				}
			} while (HasNext(reader));
		}
	}

	#endregion

	#region RetrieveInformationResult

	//
	// RetrieveInformationResult serializer
	//	
	
	internal class RetrieveInformationResultSerializer : XmlElementSerializer<RetrieveInformationResult> {
		/// <summary>
		/// Common result reader for every name other than RecognitionId.
		/// </summary>
		private ResolverInformResultSerializer resultSerializer;
		/// <summary>
		/// Child serializer for the RecognitionId element, taken from the cache under that name.
		/// </summary>
		private RequestIdSerializer requestIdSerializer;
		public static RetrieveInformationResultSerializer GetInstance(string localName) {
			RetrieveInformationResultSerializer instance = SerializerCache.Find<RetrieveInformationResultSerializer>(localName);
			if (instance == null) {
				instance=new RetrieveInformationResultSerializer(localName);
				SerializerCache.Add(instance);
			}
			return instance;
		}

		public RetrieveInformationResultSerializer(string localName):base(localName) {
			resultSerializer = ResolverInformResultSerializer.GetInstance(null);
		}
		/// <summary>
		/// Reads the RecognitionId element through a nested serializer and sends everything else to
		/// the common result reader.
		/// </summary>
		public override void ReadElement(XmlReader reader, RetrieveInformationResult value) {
			if (IsAtStart(reader)) {
				MoveNext(reader);
			}
			do {
				if (reader.NodeType==XmlNodeType.Element || reader.NodeType==XmlNodeType.Attribute) {
					string res0LocalName=reader.LocalName;
					switch (res0LocalName) {
					case "RecognitionId":
						requestIdSerializer = RequestIdSerializer.GetInstance("RecognitionId");
						// The id is parsed from a subtree limited to the RecognitionId element,
						// then the outer reader is moved past it.
						value.RecognitionId = requestIdSerializer.Deserialize(reader.ReadSubtree());
						SkipElement(reader, "RecognitionId");
						break;
					default:
						resultSerializer.ReadElement(reader, value);
						break;
					}
				}
				if (AdvanceAfterElement) {
					MoveNext(reader);
				}
			} while (HasNext(reader));
		}
	}

	#endregion

	#region RequestId

	//
	// RequestId serializer
	//	
	
	internal class RequestIdSerializer : XmlElementSerializer<RequestId> {
		public static RequestIdSerializer GetInstance(string localName) {
			RequestIdSerializer instance = SerializerCache.Find<RequestIdSerializer>(localName);
			if (instance == null) {
				instance=new RequestIdSerializer(localName);
				SerializerCache.Add(instance);
			}
			return instance;
		}

		public RequestIdSerializer(string localName):base(localName) {
		}
		/// <summary>
		/// Collects only the RequestId value; any other name found in the element is passed over.
		/// </summary>
		public override void ReadElement(XmlReader reader, RequestId value) {
			if (IsAtStart(reader)) {
				MoveNext(reader);
			}
			do {
				if (reader.NodeType==XmlNodeType.Element || reader.NodeType==XmlNodeType.Attribute) {
					string res0LocalName=reader.LocalName;
					switch (res0LocalName) {
					case "RequestId":
						// The attribute shares the type's name: the RequestId attribute of the
						// RecognitionId element supplies the value.
						value.Value = reader.ReadContentAsString();
						break;
					}
				}
				if (AdvanceAfterElement) {
					MoveNext(reader);
				}
			} while (HasNext(reader));
		}
	}

	#endregion

	#region GetPhotoResult

	//
	// GetPhotoResult serializer
	//	
	
	internal class GetPhotoResultSerializer : XmlElementSerializer<GetPhotoResult> {
		/// <summary>
		/// Common result reader for names other than HasChanged and PictureData.
		/// </summary>
		private ResolverInformResultSerializer resultSerializer;
		public static GetPhotoResultSerializer GetInstance(string localName) {
			GetPhotoResultSerializer instance = SerializerCache.Find<GetPhotoResultSerializer>(localName);
			if (instance == null) {
				instance=new GetPhotoResultSerializer(localName);
				SerializerCache.Add(instance);
			}
			return instance;
		}

		public GetPhotoResultSerializer(string localName):base(localName) {
			resultSerializer = ResolverInformResultSerializer.GetInstance(null);
		}
		/// <summary>
		/// Reads the change flag and the picture bytes, and sends every other name to the common
		/// result reader.
		/// </summary>
		public override void ReadElement(XmlReader reader, GetPhotoResult value) {
			if (IsAtStart(reader)) {
				MoveNext(reader);
			}
			do {
				if (reader.NodeType==XmlNodeType.Element || reader.NodeType==XmlNodeType.Attribute) {
					string res0LocalName=reader.LocalName;
					switch (res0LocalName) {
					case "HasChanged":
						if (reader.IsEmptyElement) {
							break;
						}
						reader.Read();
						string hasChanged=reader.Value;
						// Convert.ToBoolean accepts true or false in any letter case; other text,
						// such as 1, throws FormatException.
						value.HasChanged = Convert.ToBoolean(hasChanged);
						break;
					case "PictureData":
						if (reader.IsEmptyElement) {
							break;
						}
						reader.Read();
						string pictureData=reader.Value;
						// The picture arrives as base64 text and is decoded to raw bytes; for
						// example the text QUJD decodes to the three bytes of ABC, and malformed
						// base64 throws FormatException.
						value.PictureData = Convert.FromBase64String(pictureData);
						break;
					default:
						resultSerializer.ReadElement(reader, value);
						break;
					}
				}
				if (AdvanceAfterElement) {
					MoveNext(reader);
				}
			} while (HasNext(reader));
		}
	}

	#endregion

	#region GetRetentionPolicyTagsResult

	//
	// GetRetentionPolicyTagsResult serializer
	//	
	
	internal class GetRetentionPolicyTagsResultSerializer : XmlElementSerializer<GetRetentionPolicyTagsResult> {
		/// <summary>
		/// Common result reader for names other than RetentionPolicyTags.
		/// </summary>
		private ResolverInformResultSerializer resultSerializer;
		/// <summary>
		/// Reassigned from the cache for each RetentionPolicyTag entry, so it keeps no per-tag
		/// state.
		/// </summary>
		private RetentionPolicyTagSerializer retentionPolicyTagSerializer;

		public static GetRetentionPolicyTagsResultSerializer GetInstance(string localName) {
			GetRetentionPolicyTagsResultSerializer instance = SerializerCache.Find<GetRetentionPolicyTagsResultSerializer>(localName);
			if (instance == null) {
				instance=new GetRetentionPolicyTagsResultSerializer(localName);
				SerializerCache.Add(instance);
			}
			return instance;
		}

		public GetRetentionPolicyTagsResultSerializer(string localName):base(localName) {
			resultSerializer = ResolverInformResultSerializer.GetInstance(null);
		}
		/// <summary>
		/// Gathers the RetentionPolicyTag entries into an array and sends every other name to the
		/// common result reader.
		/// </summary>
		public override void ReadElement(XmlReader reader, GetRetentionPolicyTagsResult value) {
			if (IsAtStart(reader)) {
				MoveNext(reader);
			}
			do {
				if (reader.NodeType==XmlNodeType.Element || reader.NodeType==XmlNodeType.Attribute) {
					string res0LocalName=reader.LocalName;
					switch (res0LocalName) {
					case "RetentionPolicyTags":
						// A subtree reader keeps the tag loop within the RetentionPolicyTags
						// element.
						XmlReader tagsReader = reader.ReadSubtree();
						// Built anew on every read, so RetentionPolicyTags is replaced each time;
						// a list without tag entries yields an empty array.
						List<RetentionPolicyTag> tags = new List<RetentionPolicyTag>();
						while (ReadNext(tagsReader)) {
							if (reader.NodeType == XmlNodeType.Element) {
								if (tagsReader.LocalName == "RetentionPolicyTag") {
									retentionPolicyTagSerializer = RetentionPolicyTagSerializer.GetInstance("RetentionPolicyTag");
									// Each tag is parsed from its own subtree and added in
									// document order.
									tags.Add(retentionPolicyTagSerializer.Deserialize(tagsReader.ReadSubtree()));
									SkipElement(reader, "RetentionPolicyTag");
								}
							}
							MoveNext(tagsReader);
						}
						// Two RetentionPolicyTag entries in the XML give an array of length two in
						// the same order.
						value.RetentionPolicyTags = tags.ToArray();
						break;
					default:
						resultSerializer.ReadElement(reader, value);
						break;
					}
				}
				if (AdvanceAfterElement) {
					MoveNext(reader);
				}
			} while (HasNext(reader));
		}
	}

	#endregion

	#region RetentionPolicyTag

	//
	// RetentionPolicyTag serializer
	//	
	
	internal class RetentionPolicyTagSerializer : XmlElementSerializer<RetentionPolicyTag> {
		public static RetentionPolicyTagSerializer GetInstance(string localName) {
			RetentionPolicyTagSerializer instance = SerializerCache.Find<RetentionPolicyTagSerializer>(localName);
			if (instance == null) {
				instance=new RetentionPolicyTagSerializer(localName);
				SerializerCache.Add(instance);
			}
			return instance;
		}

		public RetentionPolicyTagSerializer(string localName):base(localName) {
		}
		/// <summary>
		/// Reads one retention tag: strings are copied, the period is an integer, the type and
		/// action go through their parsers, and three flags are booleans.
		/// </summary>
		public override void ReadElement(XmlReader reader, RetentionPolicyTag value) {
			if (IsAtStart(reader)) {
				MoveNext(reader);
			}
			do {
				if (reader.NodeType==XmlNodeType.Element || reader.NodeType==XmlNodeType.Attribute) {
					string res0LocalName=reader.LocalName;
					switch (res0LocalName) {
					case "DisplayName":
						if (reader.IsEmptyElement) {
							break;
						}
						reader.Read();
						string displayName=reader.Value;
						value.DisplayName = displayName;
						break;					
					case "RetentionId":
						if (reader.IsEmptyElement) {
							break;
						}
						reader.Read();
						string retentionId=reader.Value;
						value.RetentionId = retentionId;
						break;
					case "RetentionPeriod":
						if (reader.IsEmptyElement) {
							break;
						}
						reader.Read();
						string retentionPeriod=reader.Value;
						// The period is an Int32, so text such as 30 gives 30; non-numeric text
						// throws FormatException.
						value.RetentionPeriod = Convert.ToInt32(retentionPeriod);
						break;
					case "Type":
						if (reader.IsEmptyElement) {
							break;
						}
						reader.Read();
						string type=reader.Value;
						// The type text is turned into its value by RetentionTypeParser, so the
						// accepted spellings are whatever that parser allows.
						value.Type = RetentionTypeParser.Parse(type);
						break;
					case "RetentionAction":
						if (reader.IsEmptyElement) {
							break;
						}
						reader.Read();
						string retentionAction=reader.Value;
						// The action text is mapped the same way through RetentionActionParser.
						value.RetentionAction = RetentionActionParser.Parse(retentionAction);
						break;
					case "Description":
						if (reader.IsEmptyElement) {
							break;
						}
						reader.Read();
						string description=reader.Value;
						value.Description = description;
						break;
					case "IsVisible":
						if (reader.IsEmptyElement) {
							break;
						}
						reader.Read();
						string isVisible=reader.Value;
						// Like the other flags here, accepts true or false in any letter case and
						// throws FormatException on other text.
						value.IsVisible = Convert.ToBoolean(isVisible);
						break;
					case "OptedInto":
						if (reader.IsEmptyElement) {
							break;
						}
						reader.Read();
						string optedInto=reader.Value;
						value.OptedInto = Convert.ToBoolean(optedInto);
						break;
					case "IsArchive":
						if (reader.IsEmptyElement) {
							break;
						}
						reader.Read();
						string isArchive=reader.Value;
						value.IsArchive = Convert.ToBoolean(isArchive);
						break;					
					}
				}
				if (AdvanceAfterElement) {
					MoveNext(reader);
				}
			} while (HasNext(reader));
		}
	}

	#endregion

	#region DeleteRetentionPolicyTagResult

	//
	// DeleteRetentionPolicyTagResult serializer
	//	
	
	internal class DeleteRetentionPolicyTagResultSerializer : XmlElementSerializer<DeleteRetentionPolicyTagResult> {
		private ResolverInformResultSerializer resultSerializer;
		public static DeleteRetentionPolicyTagResultSerializer GetInstance(string localName) {
			DeleteRetentionPolicyTagResultSerializer instance = SerializerCache.Find<DeleteRetentionPolicyTagResultSerializer>(localName);
			if (instance == null) {
				instance=new DeleteRetentionPolicyTagResultSerializer(localName);
				SerializerCache.Add(instance);
			}
			return instance;
		}

		public DeleteRetentionPolicyTagResultSerializer(string localName):base(localName) {
			resultSerializer = ResolverInformResultSerializer.GetInstance(null);
		}
		/// <summary>
		/// No field is specific to this result, so every name reaches the default branch and is
		/// read by the common result reader.
		/// </summary>
		public override void ReadElement(XmlReader reader, DeleteRetentionPolicyTagResult value) {
			if (IsAtStart(reader)) {
				MoveNext(reader);
			}
			do {
				if (reader.NodeType==XmlNodeType.Element || reader.NodeType==XmlNodeType.Attribute) {
					string res0LocalName=reader.LocalName;
					switch (res0LocalName) {
					default:
						// The value is passed as is, so the common reader fills its fields
						// directly into this result.
						resultSerializer.ReadElement(reader, value);
						break;
					}
				}
				if (AdvanceAfterElement) {
					MoveNext(reader);
				}
			} while (HasNext(reader));
		}
	}
	#endregion

	#region UpdateRetentionPolicyTagResult

	//
	// UpdateRetentionPolicyTagResult serializer
	//	
	
	internal class UpdateRetentionPolicyTagResultSerializer : XmlElementSerializer<UpdateRetentionPolicyTagResult> {
		private ResolverInformResultSerializer resultSerializer;
		public static UpdateRetentionPolicyTagResultSerializer GetInstance(string localName) {
			UpdateRetentionPolicyTagResultSerializer instance = SerializerCache.Find<UpdateRetentionPolicyTagResultSerializer>(localName);
			if (instance == null) {
				instance=new UpdateRetentionPolicyTagResultSerializer(localName);
				SerializerCache.Add(instance);
			}
			return instance;
		}

		public UpdateRetentionPolicyTagResultSerializer(string localName):base(localName) {
			resultSerializer = ResolverInformResultSerializer.GetInstance(null);
		}
		/// <summary>
		/// Works the same way as the delete result reader: all names fall to the default branch and
		/// the common result reader.
		/// </summary>
		public override void ReadElement(XmlReader reader, UpdateRetentionPolicyTagResult value) {
			if (IsAtStart(reader)) {
				MoveNext(reader);
			}
			do {
				if (reader.NodeType==XmlNodeType.Element || reader.NodeType==XmlNodeType.Attribute) {
					string res0LocalName=reader.LocalName;
					switch (res0LocalName) {
					default:
						// The common reader fills this result in place.
						resultSerializer.ReadElement(reader, value);
						break;
					}
				}
				if (AdvanceAfterElement) {
					MoveNext(reader);
				}
			} while (HasNext(reader));
		}
	}

	#endregion    
}
