/*
 * Reads a meeting message element into a zlqah. Calendar-specific fields are handled here, and
 * every other name goes to the item reader made by qsbmg.tottu. Boolean, date and ResponseType
 * values are converted, and each sets a companion flag. UID is kept as text, and
 * AssociatedCalendarItemId is read from its subtree by a separate reader. MeetingRequestReader
 * uses an instance of this class as its fallback, so names it leaves unhandled pass through here
 * before reaching the item reader.
 */
using System;

namespace gnyis
{
	internal class MeetingMessageReader : zfvls<zlqah>
	{
		public static MeetingMessageReader GetInstance(string name)
		{
			// Looks up an existing instance under name and creates and registers one through
			// ldtsy.pqxye only when none is returned.
			MeetingMessageReader messageReader = ldtsy.mchvn<MeetingMessageReader>(name);
			if (messageReader == null)
			{
				messageReader = new MeetingMessageReader(name);
				ldtsy.pqxye(messageReader);
			}
			return messageReader;
		}

		public MeetingMessageReader(string name) : base(name)
		{
			// This fallback reader is built once per instance and reused for every unmatched name.
			this.itemReader = qsbmg.tottu(null);
		}

		public override void sblzi(System.Xml.XmlReader reader, zlqah message)
		{
			if (this.qlyhz(reader))
			{
				this.dspjo(reader);
			}
			for (;;)
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					switch (localName)
					{
						case "AssociatedCalendarItemId":
							this.associatedCalendarItemIdReader = pdglg.gkopz("AssociatedCalendarItemId");
							// vynbh reads the AssociatedCalendarItemId subtree into ttzeo. fpeku
							// is then called with the element name before the loop continues.
							message.ttzeo = this.associatedCalendarItemIdReader.vynbh(reader.ReadSubtree());
							this.fpeku(reader, "AssociatedCalendarItemId");
							break;
						case "IsDelegated":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								// Convert.ToBoolean accepts only "true" or "false" in any case.
								// <IsDelegated></IsDelegated> yields "" and throws
								// FormatException, and dnlti stays unset.
								message.exdvv = Convert.ToBoolean(value);
								message.dnlti = true;
							}
							break;
						case "IsOutOfDate":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								message.sajwh = Convert.ToBoolean(value);
								message.pqujm = true;
							}
							break;
						case "HasBeenProcessed":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								message.auntw = Convert.ToBoolean(value);
								message.znmkj = true;
							}
							break;
						case "ResponseType":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								// The ResponseType text goes through koevd.oteav, and wsoyy
								// records that this conversion ran.
								message.tabgq = koevd.oteav(value);
								message.wsoyy = true;
							}
							break;
						case "UID":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								message.hhceh = value;
							}
							break;
						case "RecurrenceId":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								// Dates are parsed with Convert.ToDateTime in the current culture.
								// An unparseable value throws out of this method before hlykl is
								// set.
								message.zdgci = Convert.ToDateTime(value);
								message.hlykl = true;
							}
							break;
						case "DateTimeStamp":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								message.rikpf = Convert.ToDateTime(value);
								message.mkgmm = true;
							}
							break;
						case "IsOrganizer":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								message.pxbiy = Convert.ToBoolean(value);
								message.hdncv = true;
							}
							break;
						default:
							// Names not listed above, such as the common item fields, are filled
							// on the same message object by itemReader.
							this.itemReader.sblzi(reader, message);
							break;
					}
				}
				if (this.rvymr)
				{
					this.dspjo(reader);
				}
				if (!this.kqgdt(reader))
				{
					break;
				}
			}
		}

		private qsbmg itemReader;

		private pdglg associatedCalendarItemIdReader;
	}
}
