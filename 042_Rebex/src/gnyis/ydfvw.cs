/*
 * Reads an XML element into a pedaj. Subject, Location and UID are kept as text, and ReminderTime,
 * StartDate and EndDate are parsed as xs:dateTime. ItemId and RecurringMasterItemId are parsed by
 * pdglg, and ReminderGroup is converted by ywjyu.tnvku. An empty text element leaves its field
 * untouched, and unlisted names are skipped until kqgdt returns false.
 */
using System;
using System.Xml;
namespace gnyis
{
	internal class ydfvw : zfvls<pedaj>
	{
		private pdglg itemIdSerializer;
		public static ydfvw inakk(string name)
		{
			ydfvw instance = ldtsy.mchvn<ydfvw>(name);
			if (instance == null)
			{
				instance = new ydfvw(name);
				ldtsy.pqxye(instance);
			}
			return instance;
		}
		public ydfvw(string name)
			: base(name)
		{
		}
		public override void sblzi(XmlReader reader, pedaj target)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			while (true)
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					case "Subject":
						// The empty-element check matters here: on <Subject/> there is no text
						// node, so reading forward would take the value of whatever node follows.
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value = reader.Value;
							target.ocnyb = value;
						}
						break;
					case "Location":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value = reader.Value;
							target.whlca = value;
						}
						break;
					case "ReminderTime":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value = reader.Value;
							// XmlConvert.ToDateTime parses with the xs:dateTime rules. It throws on
							// text it cannot parse; a UTC (Z) time stays UTC.
							target.odyoq = XmlConvert.ToDateTime(value,
								XmlDateTimeSerializationMode.RoundtripKind);
						}
						break;
					case "StartDate":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value = reader.Value;
							// Uses the same parsing as ReminderTime, keeping the time-zone kind
							// written in the text and throwing on text that is not a valid
							// xs:dateTime.
							target.zthzo = XmlConvert.ToDateTime(value,
								XmlDateTimeSerializationMode.RoundtripKind);
						}
						break;
					case "EndDate":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value = reader.Value;
							// EndDate is parsed independently of StartDate; nothing here checks
							// how the two relate.
							target.vzshk = XmlConvert.ToDateTime(value,
								XmlDateTimeSerializationMode.RoundtripKind);
						}
						break;
					case "ItemId":
						// ItemId and RecurringMasterItemId share this field but look up pdglg
						// under different names, so each may use its own registered instance.
						itemIdSerializer = pdglg.gkopz("ItemId");
						target.pbpwf = itemIdSerializer.vynbh(reader.ReadSubtree());
						fpeku(reader, "ItemId");
						break;
					case "RecurringMasterItemId":
						itemIdSerializer = pdglg.gkopz("RecurringMasterItemId");
						target.jqjml = itemIdSerializer.vynbh(reader.ReadSubtree());
						fpeku(reader, "RecurringMasterItemId");
						break;
					case "ReminderGroup":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value = reader.Value;
							// xkref is set alongside chppt, marking that a ReminderGroup value was
							// read; it stays unchanged when the element is empty.
							target.chppt = ywjyu.tnvku(value);
							target.xkref = true;
						}
						break;
					case "UID":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value = reader.Value;
							// The UID text is stored as read, with no parsing.
							target.treow = value;
						}
						break;
					}
				}
				if (rvymr)
				{
					dspjo(reader);
				}
				if (!kqgdt(reader))
				{
					break;
				}
			}
		}
	}
}
