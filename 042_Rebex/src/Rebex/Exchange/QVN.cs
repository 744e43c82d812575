/*
 * Reads a Suggestion element into a BEX. MeetingTime, IsWorkTime and SuggestionQuality are text
 * values converted into D, N and T. AttendeeConflictDataArray is read through a subtree reader,
 * and each of its children of the four conflict-data kinds is parsed by the mapper fetched for
 * that tag name (MVN, ZVN, YVN or FVN). The mixed results are collected in document order into one
 * VEX array, so every one of them must convert to VEX.
 */
using System;
using System.Xml;
using System.Collections;

namespace Rebex.Exchange
{
	internal class QVN : EM<BEX>
	{
		private FVN groupMap;
		private ZVN tooBigGroupMap;
		private YVN unknownMap;
		private MVN individualMap;
		
		public QVN(string tagName) : base(tagName)
		{
		}
		
		public static QVN HC(string tagName)
		{
			QVN tmp = BM.A<QVN>(tagName);
			if (tmp == null)
			{
				tmp = new QVN(tagName);
				BM.V(tmp);
			}
			return tmp;
		}
		
		public override void XC(XmlReader reader, BEX value)
		{
			if (WC(reader))
				JC(reader);
			
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string tagName = reader.LocalName;
					switch (tagName)
					{
						case "MeetingTime":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string meetingTime = reader.Value;
								value.D = System.Convert.ToDateTime(meetingTime);
							}
							break;
						case "IsWorkTime":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string isWorkTime = reader.Value;
								// Convert.ToBoolean accepts only true or false, ignoring case and
								// surrounding whitespace; the XML forms 1 and 0 throw
								// FormatException.
								value.N = System.Convert.ToBoolean(isWorkTime);
							}
							break;
						case "SuggestionQuality":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string quality = reader.Value;
								value.T = JQN.D(quality);
							}
							break;
						case "AttendeeConflictDataArray":
							XmlReader conflicts = reader.ReadSubtree();
							ArrayList items = new ArrayList();
							while (AC(conflicts))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									switch (conflicts.LocalName)
									{
										case "IndividualAttendeeConflictData":
											individualMap = MVN.HC("IndividualAttendeeConflictData");
											items.Add(individualMap.XC(conflicts.ReadSubtree()));
											LC(reader, "IndividualAttendeeConflictData");
											break;
										case "TooBigGroupAttendeeConflictData":
											tooBigGroupMap = ZVN.HC("TooBigGroupAttendeeConflictData");
											items.Add(tooBigGroupMap.XC(conflicts.ReadSubtree()));
											LC(reader, "TooBigGroupAttendeeConflictData");
											break;
										case "UnknownAttendeeConflictData":
											unknownMap = YVN.HC("UnknownAttendeeConflictData");
											items.Add(unknownMap.XC(conflicts.ReadSubtree()));
											LC(reader, "UnknownAttendeeConflictData");
											break;
										case "GroupAttendeeConflictData":
											groupMap = FVN.HC("GroupAttendeeConflictData");
											items.Add(groupMap.XC(conflicts.ReadSubtree()));
											LC(reader, "GroupAttendeeConflictData");
											break;
									}
								}
								JC(conflicts);
							}
							// Other child names are skipped; with no matching children O becomes a
							// zero-length array, and a result not convertible to VEX makes ToArray
							// throw InvalidCastException.
							value.O = (VEX[]) items.ToArray(typeof (VEX));
							break;
					}
				}
				if (OC)
					JC(reader);
			} while (VC(reader));
		}
	}
}
