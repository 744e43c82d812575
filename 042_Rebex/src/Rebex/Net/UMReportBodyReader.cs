/*
 * Turns the XML body of a unified messaging report response into objects. ReadGetUMReportData
 * walks the response's children, gathers the UMReportRawCounters entries of the counters
 * collection into an array, and hands all other elements to the shared ResponseMessageReader. Each
 * entry is parsed by ReportDataReader, which fills the call counters, the date and a nested audio
 * metrics block. Both readers are obtained through GetInstance, which creates and registers an
 * instance for an element name only when the shared handler has none.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Mime;
using Rebex.Mime.Headers;

namespace Rebex.Net
{
	internal class ReadGetUMReportData : XmlBodyReader<UMReportDataResponse>
	{
		/// <summary>
		/// Handles every child that is not the counters collection, so the common response fields
		/// land on the same object.
		/// </summary>
		private ResponseMessageReader responseReader;
		private ReportDataReader repReader;

		/// <summary>
		/// Asks the shared handler for an instance under elementName; on a null result it builds
		/// one and registers it so a later lookup with that name can find it.
		/// </summary>
		public static ReadGetUMReportData GetInstance(string elementName)
		{
			var result = SharedMappingHandler.Get<ReadGetUMReportData>(elementName);
			if (result == null)
			{
				result = new ReadGetUMReportData(elementName);
				SharedMappingHandler.Add(result);
			}

			return result;
		}

		public ReadGetUMReportData(string elementName)
			: base(elementName)
		{
			responseReader = ResponseMessageReader.GetInstance(null);
		}

		/// <summary>
		/// Steps past its own start tag when positioned on it, then visits each child until
		/// HasMoreChildren reports none, stepping the reader when AdvanceAfterElement is true.
		/// </summary>
		public override void ReadBody(XmlReader reader, UMReportDataResponse obj)
		{
			if (IsOurStartElement(reader))
				ReadNext(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "UMReportRawCountersCollection")
					{
						// The subtree reader keeps the loop inside the collection element, and
						// each UMReportRawCounters child gets a further subtree so
						// ReportDataReader parses one entry at a time.
						var enumReader = reader.ReadSubtree();
						var list = new List<UMReportData>();

						while (BeginRead(enumReader))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								if (enumReader.LocalName == "UMReportRawCounters")
								{
									repReader = ReportDataReader.GetInstance("UMReportRawCounters");
									list.Add(repReader.Read(enumReader.ReadSubtree()));
									ReadToEndTag(reader, "UMReportRawCounters");
								}
							}
							ReadNext(enumReader);
						}

						// A collection with no entries yields an empty array, not null; when the
						// collection element is absent the property is left untouched.
						obj.UMReportRawCounters = list.ToArray();
					}
					else
					{
						responseReader.ReadBody(reader, obj);
					}
				}

				if (AdvanceAfterElement)
					ReadNext(reader);
			}
			while (HasMoreChildren(reader));
		}
	}

	internal class ReportDataReader : XmlBodyReader<UMReportData>
	{
		private AudioMetricsAveragesReader audioMetricsReader;

		public static ReportDataReader GetInstance(string elementName)
		{
			var result = SharedMappingHandler.Get<ReportDataReader>(elementName);
			if (result == null)
			{
				result = new ReportDataReader(elementName);
				SharedMappingHandler.Add(result);
			}

			return result;
		}

		public ReportDataReader(string elementName)
			: base(elementName)
		{
		}

		/// <summary>
		/// Names not listed fall through the switch and are skipped; the object is filled in place,
		/// so a field whose element is absent keeps its prior value.
		/// </summary>
		public override void ReadBody(XmlReader reader, UMReportData obj)
		{
			if (IsOurStartElement(reader))
				ReadNext(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "TotalCalls":
							{
								// An empty element such as <TotalCalls/> leaves the counter
								// unchanged; otherwise Read moves onto the text node, and
								// Convert.ToInt64 throws FormatException for non-numeric text and
								// OverflowException beyond the Int64 range. Every counter below
								// follows these steps.
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									var stringValue = reader.Value;
									obj.TotalCalls = System.Convert.ToInt64(stringValue);
								}
								break;
							}
						case "AutoAttendantCalls":
							{
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									var stringValue = reader.Value;
									obj.AutoAttendantCalls = System.Convert.ToInt64(stringValue);
								}
								break;
							}
						case "FaxCalls":
							{
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									var stringValue = reader.Value;
									obj.FaxCalls = System.Convert.ToInt64(stringValue);
								}
								break;
							}
						case "MissedCalls":
							{
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									var stringValue = reader.Value;
									obj.MissedCalls = System.Convert.ToInt64(stringValue);
								}
								break;
							}
						case "OtherCalls":
							{
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									var stringValue = reader.Value;
									obj.OtherCalls = System.Convert.ToInt64(stringValue);
								}
								break;
							}
						case "OutboundCalls":
							{
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									var stringValue = reader.Value;
									obj.OutboundCalls = System.Convert.ToInt64(stringValue);
								}
								break;
							}
						case "SubscriberAccessCalls":
							{
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									var stringValue = reader.Value;
									obj.SubscriberAccessCalls = System.Convert.ToInt64(stringValue);
								}
								break;
							}
						case "VoiceMailCalls":
							{
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									var stringValue = reader.Value;
									obj.VoiceMailCalls = System.Convert.ToInt64(stringValue);
								}
								break;
							}
						case "FailedCalls":
							{
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									var stringValue = reader.Value;
									obj.FailedCalls = System.Convert.ToInt64(stringValue);
								}
								break;
							}
						case "Date":
							{
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									var stringValue = reader.Value;
									// XmlConvert parses the XML Schema format and keeps the time
									// zone kind as sent, so the result does not depend on machine
									// settings.
									obj.Date = XmlConvert.ToDateTime(
										stringValue, XmlDateTimeSerializationMode.RoundtripKind);
								}
								break;
							}
						case "AudioMetricsAverages":
							{
								// The averages are parsed from a subtree, then the outer reader is
								// moved to the block's end tag so the loop resumes after it.
								audioMetricsReader = AudioMetricsAveragesReader.GetInstance("AudioMetricsAverages");
								obj.AudioMetricsAverages = audioMetricsReader.Read(reader.ReadSubtree());
								ReadToEndTag(reader, "AudioMetricsAverages");
								break;
							}
					}
				}

				if (AdvanceAfterElement)
					ReadNext(reader);
			}
			while (HasMoreChildren(reader));
		}
	}
}
