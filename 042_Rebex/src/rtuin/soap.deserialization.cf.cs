/*
 * Reads a GetReminders response message. The Reminders element becomes an array of trlje built by
 * wqjuu, one per Reminder child, and every other element or attribute node goes to the vmnyu
 * deserializer. wqjuu maps each known child of a reminder to a field: it reads plain strings,
 * dates, a group value converted by xufov, and item identifiers built by vmucm. Unknown names
 * inside a reminder are dropped, since that switch has no default branch.
 */
namespace rtuin
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Xml;
	using global::System.Xml.Serialization;
	
	/// <summary>
	/// class for deserializing XmlElement of type {http://schemas.microsoft.com/exchange/services/2006/messages}GetRemindersResponseMessage
	/// </summary>
	internal class qujdw : global::rtuin.dlzjm<global::rtuin.ubihf>
	{
		private global::rtuin.vmnyu baseDeserializer;
		private global::rtuin.wqjuu reminderDeserializer;
		public static global::rtuin.qujdw iyaqx(string p0)
		{
			var a = global::rtuin.tjugs.dcvcu<global::rtuin.qujdw>(p0);
			if (a == null)
			{
				a = new global::rtuin.qujdw(p0);
				global::rtuin.tjugs.bxkbt(a);
			}
			return a;
		}
		
		public qujdw(string elementName)
			: base(elementName)
		{
			this.baseDeserializer = global::rtuin.vmnyu.akmer(null);
		}
		
		public override void pnnag(XmlReader p0, global::rtuin.ubihf p1)
		{
			var started = this.lbfyj(p0);
			if (started) { this.kauyc(p0); }
			do
			{
				if (p0.NodeType == XmlNodeType.Element | p0.NodeType == XmlNodeType.Attribute)
				{
					switch (p0.LocalName)
					{
						case "Reminders":
							{
								// Each Reminder is parsed from a nested subtree of this scoped
								// reader, so wqjuu cannot read past a single reminder.
								var subtree = p0.ReadSubtree();
								var items = new List<global::rtuin.trlje>();
								while(this.rzhry(subtree))
								{
									if (p0.NodeType == XmlNodeType.Element)
									{
										switch (subtree.LocalName)
										{
											case "Reminder":
												this.reminderDeserializer = global::rtuin.wqjuu.whvpt(@"Reminder");
												items.Add(this.reminderDeserializer.wfwje(subtree.ReadSubtree()));
												this.bhzob(p0, @"Reminder");
											break;
										}
									}
									this.kauyc(subtree);
								}
								// An empty Reminders element leaves haijz as a zero-length array,
								// not null.
								p1.haijz = items.ToArray();
							}
						break;
						default:
							this.baseDeserializer.pnnag(p0, p1);
						break;
					}
				}
				if (this.tmjpg) { this.kauyc(p0); }
			} while (this.xjgse(p0));
		}
	}
	
	/// <summary>
	/// class for deserializing XmlElement of type {http://schemas.microsoft.com/exchange/services/2006/types}ReminderMessageType
	/// </summary>
	internal class wqjuu : global::rtuin.dlzjm<global::rtuin.trlje>
	{
		/// <summary>
		/// Shared by the ItemId and RecurringMasterItemId cases; each case reassigns it from the
		/// factory with its own element name before using it.
		/// </summary>
		private global::rtuin.vmucm itemIdDeserializer;
		public static global::rtuin.wqjuu whvpt(string p0)
		{
			var a = global::rtuin.tjugs.dcvcu<global::rtuin.wqjuu>(p0);
			if (a == null)
			{
				a = new global::rtuin.wqjuu(p0);
				global::rtuin.tjugs.bxkbt(a);
			}
			return a;
		}
		
		public wqjuu(string elementName)
			: base(elementName)
		{}
		
		public override void pnnag(XmlReader p0, global::rtuin.trlje p1)
		{
			var started = this.lbfyj(p0);
			if (started) { this.kauyc(p0); }
			do
			{
				if (p0.NodeType == XmlNodeType.Element | p0.NodeType == XmlNodeType.Attribute)
				{
					switch (p0.LocalName)
					{
						case "Subject":
							// For an empty element the Read is skipped and the field keeps its
							// previous value; otherwise Read moves onto the text node, and that
							// node's Value is stored.
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								var value = p0.Value;
								p1.vabfa = value;
							}
						break;
						case "Location":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								var value = p0.Value;
								p1.lxueq = value;
							}
						break;
						case "ReminderTime":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								var value = p0.Value;
								// XmlConvert.ToDateTime uses the xs:dateTime rules and throws
								// FormatException on text it cannot parse.
								p1.isuaz = XmlConvert.ToDateTime(value,
									XmlDateTimeSerializationMode.RoundtripKind);
							}
						break;
						case "StartDate":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								var value = p0.Value;
								// With RoundtripKind, text ending in Z gives a DateTime of kind
								// Utc, text with an offset is converted to local time, and text
								// with neither stays Unspecified.
								p1.ypdid = XmlConvert.ToDateTime(value,
									XmlDateTimeSerializationMode.RoundtripKind);
							}
						break;
						case "EndDate":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								var value = p0.Value;
								p1.fwzga = XmlConvert.ToDateTime(value,
									XmlDateTimeSerializationMode.RoundtripKind);
							}
						break;
						case "ItemId":
							this.itemIdDeserializer = global::rtuin.vmucm.kmnwk(@"ItemId");
							p1.pvode = this.itemIdDeserializer.wfwje(p0.ReadSubtree());
							this.bhzob(p0, @"ItemId");
						break;
						case "RecurringMasterItemId":
							this.itemIdDeserializer = global::rtuin.vmucm.kmnwk(@"RecurringMasterItemId");
							// Parsed exactly like ItemId but into a separate field, so a reminder
							// can carry both identifiers.
							p1.zceie = this.itemIdDeserializer.wfwje(p0.ReadSubtree());
							this.bhzob(p0, @"RecurringMasterItemId");
						break;
						case "ReminderGroup":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								var value = p0.Value;
								// ctjwo becomes true only here, so it marks that a non-empty
								// ReminderGroup was read; xufov.yoshj turns the text into the
								// stored value.
								p1.sviat = global::rtuin.xufov.yoshj(value);
								p1.ctjwo = true;
							}
						break;
						case "UID":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								var value = p0.Value;
								// UID text is stored as it is, with no conversion.
								p1.gnvft = value;
							}
						break;
					}
				}
				if (this.tmjpg) { this.kauyc(p0); }
			} while (this.xjgse(p0));
		}
	}

}
