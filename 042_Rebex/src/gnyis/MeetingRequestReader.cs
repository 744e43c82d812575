/*
 * Reads a meeting request into an aubtc, covering start and end times, location, recurrence,
 * calendar item type and enhanced location. Names it does not list go to a MeetingMessageReader,
 * which in turn falls back to its item reader. One pass over the XML therefore fills fields from
 * all three levels on the same object.
 */
using System;

namespace gnyis
{
	internal class MeetingRequestReader : zfvls<aubtc>
	{
		public static MeetingRequestReader GetInstance(string name)
		{
			MeetingRequestReader requestReader = ldtsy.mchvn<MeetingRequestReader>(name);
			if (requestReader == null)
			{
				requestReader = new MeetingRequestReader(name);
				ldtsy.pqxye(requestReader);
			}
			return requestReader;
		}

		public MeetingRequestReader(string name) : base(name)
		{
			// GetInstance is called with a null name, so this fallback is looked up and created
			// under null rather than under this reader's own name.
			this.meetingMessageReader = MeetingMessageReader.GetInstance(null);
		}

		public override void sblzi(System.Xml.XmlReader reader, aubtc request)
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
						case "Start":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								// The lyypw and ghrak flags are set only after their dates parse.
								// An empty Start or End element leaves both the date and its flag
								// untouched.
								request.nueha = Convert.ToDateTime(value);
								request.lyypw = true;
							}
							break;
						case "End":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								request.yocku = Convert.ToDateTime(value);
								request.ghrak = true;
							}
							break;
						case "Location":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								request.yqjah = value;
							}
							break;
						case "Recurrence":
							this.recurrenceReader = kkigc.jxwep("Recurrence");
							// Recurrence and EnhancedLocation are each read as a whole subtree by
							// their own reader through vynbh. fpeku is then called with the
							// element name.
							request.nghqv = this.recurrenceReader.vynbh(reader.ReadSubtree());
							this.fpeku(reader, "Recurrence");
							break;
						case "CalendarItemType":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								request.cmxoo = value;
							}
							break;
						case "EnhancedLocation":
							this.enhancedLocationReader = qlsji.cnbzy("EnhancedLocation");
							request.dkdvk = this.enhancedLocationReader.vynbh(reader.ReadSubtree());
							this.fpeku(reader, "EnhancedLocation");
							break;
						default:
							// The request is passed where MeetingMessageReader expects a zlqah, so
							// meeting-message fields are filled on the request itself.
							this.meetingMessageReader.sblzi(reader, request);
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

		private MeetingMessageReader meetingMessageReader;

		private kkigc recurrenceReader;

		private qlsji enhancedLocationReader;
	}
}
