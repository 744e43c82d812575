/*
 * Reads availability (free/busy) XML into objects. Each serializer's sblzi walks the nodes under
 * its reader, matches each element's local name, and copies the text of known elements into the
 * item's fields, converting numbers, booleans and dates with Convert. A nested element is handed
 * to the serializer for that child type, which is fetched by name and given a ReadSubtree reader.
 * The nesting runs from AvailabilityResponse to FreeBusyResponse, then FreeBusyView, then
 * CalendarEvent, then CalendarEventDetails. Every reading method uses the same frame: a
 * qlyhz/dspjo prelude, then a do-while that calls dspjo when rvymr is set and continues while
 * kqgdt says so.
 */
using System;
using System.Xml;

namespace gnyis
{
	/// <summary>
	/// Fills a fiwfk from TimeChange-style elements, storing Bias, DayOrder and Month as numbers
	/// and Time, DayOfWeek and Year as text.
	/// </summary>
	internal class TimeChangeSerializer : zfvls<fiwfk>
	{
		/// <summary>
		/// Asks ldtsy.mchvn for an instance under this name, and only when that returns null builds
		/// a new one and passes it to ldtsy.pqxye. Every GetInstance in this file follows this same
		/// pattern.
		/// </summary>
		public static TimeChangeSerializer GetInstance(string name)
		{
			TimeChangeSerializer instance = ldtsy.mchvn<TimeChangeSerializer>(name);

			if (instance == null)
			{
				instance = new TimeChangeSerializer(name);

				ldtsy.pqxye(instance);
			}

			return instance;
		}

		public TimeChangeSerializer(string name)
			: base(name)
		{
		}

		public override void sblzi(XmlReader reader, fiwfk item)
		{
			// Because the loop is a do-while, the node the reader sits on after this optional
			// dspjo is examined before kqgdt is first asked to move on.
			if (qlyhz(reader))
			{
				dspjo(reader);
			}

			do
			{
				// Elements and attribute nodes are both matched by LocalName. Text, end tags and
				// other node kinds skip the switch, as do names not listed.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Bias":
							// A self-closing Bias element leaves tacfl unchanged. Otherwise Read
							// moves to the first child and parses its Value with Convert.ToInt32,
							// which throws FormatException on text such as "abc" and
							// OverflowException past the Int32 range. Bias written with separate
							// open and close tags and nothing between them lands on the end tag,
							// whose Value is empty, and so also throws FormatException.
							if (!reader.IsEmptyElement)
							{
								reader.Read();

								string bias = reader.Value;

								item.tacfl = Convert.ToInt32(bias);
							}

							break;

						case "Time":
							if (!reader.IsEmptyElement)
							{
								reader.Read();

								string time = reader.Value;

								item.kllcn = time;
							}

							break;

						case "DayOrder":
							if (!reader.IsEmptyElement)
							{
								reader.Read();

								string dayOrder = reader.Value;

								// Convert.ToInt16 limits this to -32768..32767, so a value such as
								// 40000 throws OverflowException. Month below follows the same
								// rule.
								item.cjdls = Convert.ToInt16(dayOrder);
							}

							break;

						case "Month":
							if (!reader.IsEmptyElement)
							{
								reader.Read();

								string month = reader.Value;

								item.ppftp = Convert.ToInt16(month);
							}

							break;

						case "DayOfWeek":
							if (!reader.IsEmptyElement)
							{
								reader.Read();

								string dayOfWeek = reader.Value;

								// DayOfWeek, Time and Year are kept as raw strings with no
								// parsing, so any text is accepted.
								item.rkedv = dayOfWeek;
							}

							break;

						case "Year":
							if (!reader.IsEmptyElement)
							{
								reader.Read();

								string year = reader.Value;

								item.geqmp = year;
							}

							break;
					}
				}

				// rvymr takes no reader argument, so whether this extra dspjo runs does not depend
				// on which element was just handled.
				if (rvymr)
				{
					dspjo(reader);
				}
			}
			while (kqgdt(reader));
		}
	}

	/// <summary>
	/// Fills an oinfv with event details: three text fields and five flags.
	/// </summary>
	internal class CalendarEventDetailsSerializer : zfvls<oinfv>
	{
		public static CalendarEventDetailsSerializer GetInstance(string name)
		{
			CalendarEventDetailsSerializer instance = ldtsy.mchvn<CalendarEventDetailsSerializer>(name);

			if (instance == null)
			{
				instance = new CalendarEventDetailsSerializer(name);

				ldtsy.pqxye(instance);
			}

			return instance;
		}

		public CalendarEventDetailsSerializer(string name)
			: base(name)
		{
		}

		public override void sblzi(XmlReader reader, oinfv item)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "ID":
							if (!reader.IsEmptyElement)
							{
								reader.Read();

								string id = reader.Value;

								item.jcpwi = id;
							}

							break;

						case "Subject":
							if (!reader.IsEmptyElement)
							{
								reader.Read();

								string subject = reader.Value;

								item.hopxb = subject;
							}

							break;

						case "Location":
							if (!reader.IsEmptyElement)
							{
								reader.Read();

								string location = reader.Value;

								item.vtcof = location;
							}

							break;

						case "IsMeeting":
							if (!reader.IsEmptyElement)
							{
								reader.Read();

								string isMeeting = reader.Value;

								// Convert.ToBoolean accepts "true" or "false" in any letter case
								// with surrounding whitespace trimmed. Text such as "1" or "0"
								// throws FormatException. The other flags below are parsed the
								// same way.
								item.yphya = Convert.ToBoolean(isMeeting);
							}

							break;

						case "IsRecurring":
							if (!reader.IsEmptyElement)
							{
								reader.Read();

								string isRecurring = reader.Value;

								item.krmyd = Convert.ToBoolean(isRecurring);
							}

							break;

						case "IsException":
							if (!reader.IsEmptyElement)
							{
								reader.Read();

								string isException = reader.Value;

								item.sqbuw = Convert.ToBoolean(isException);
							}

							break;

						case "IsReminderSet":
							if (!reader.IsEmptyElement)
							{
								reader.Read();

								string isReminderSet = reader.Value;

								item.soqvh = Convert.ToBoolean(isReminderSet);
							}

							break;

						case "IsPrivate":
							if (!reader.IsEmptyElement)
							{
								reader.Read();

								string isPrivate = reader.Value;

								item.fpxfi = Convert.ToBoolean(isPrivate);
							}

							break;
					}
				}

				if (rvymr)
				{
					dspjo(reader);
				}
			}
			while (kqgdt(reader));
		}
	}

	/// <summary>
	/// Fills a tdpqa with start and end times, a busy type and an optional nested details object.
	/// </summary>
	internal class CalendarEventSerializer : zfvls<tdpqa>
	{
		/// <summary>
		/// Assigned only when a CalendarEventDetails element is met. GetInstance is called again
		/// each time, so this holds whichever instance was fetched last.
		/// </summary>
		private CalendarEventDetailsSerializer detailsSerializer;

		public static CalendarEventSerializer GetInstance(string name)
		{
			CalendarEventSerializer instance = ldtsy.mchvn<CalendarEventSerializer>(name);

			if (instance == null)
			{
				instance = new CalendarEventSerializer(name);

				ldtsy.pqxye(instance);
			}

			return instance;
		}

		public CalendarEventSerializer(string name)
			: base(name)
		{
		}

		public override void sblzi(XmlReader reader, tdpqa item)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "StartTime":
							if (!reader.IsEmptyElement)
							{
								reader.Read();

								string startTime = reader.Value;

								// Convert.ToDateTime parses with the current culture's rules, so
								// the same text can parse differently on machines with different
								// culture settings.
								item.akizo = Convert.ToDateTime(startTime);
							}

							break;

						case "EndTime":
							if (!reader.IsEmptyElement)
							{
								reader.Read();

								string endTime = reader.Value;

								item.ecpko = Convert.ToDateTime(endTime);
							}

							break;

						case "BusyType":
							if (!reader.IsEmptyElement)
							{
								reader.Read();

								string busyType = reader.Value;

								// The busy type text is turned into the field's value by
								// tbffv.nifxj rather than by Convert.
								item.qcxjy = tbffv.nifxj(busyType);
							}

							break;

						case "CalendarEventDetails":
							// ReadSubtree gives vynbh a reader limited to this element and its
							// descendants, so the details serializer cannot read past them. fpeku
							// then gets the outer reader and the element name.
							this.detailsSerializer = CalendarEventDetailsSerializer.GetInstance("CalendarEventDetails");

							item.xyktp = this.detailsSerializer.vynbh(reader.ReadSubtree());

							this.fpeku(reader, "CalendarEventDetails");

							break;
					}
				}

				if (rvymr)
				{
					dspjo(reader);
				}
			}
			while (kqgdt(reader));
		}
	}

	/// <summary>
	/// Fills a qidaw with the view type, the merged free/busy string, an array of calendar events
	/// and working hours.
	/// </summary>
	internal class FreeBusyViewSerializer : zfvls<qidaw>
	{
		private CalendarEventSerializer calendarEventSerializer;

		private bdtby workingHoursSerializer;

		public static FreeBusyViewSerializer GetInstance(string name)
		{
			FreeBusyViewSerializer instance = ldtsy.mchvn<FreeBusyViewSerializer>(name);

			if (instance == null)
			{
				instance = new FreeBusyViewSerializer(name);

				ldtsy.pqxye(instance);
			}

			return instance;
		}

		public FreeBusyViewSerializer(string name)
			: base(name)
		{
		}

		public override void sblzi(XmlReader reader, qidaw item)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "FreeBusyViewType":
							if (!reader.IsEmptyElement)
							{
								reader.Read();

								string viewType = reader.Value;

								item.nccog = gzuer.gwpkz(viewType);
							}

							break;

						case "MergedFreeBusy":
							if (!reader.IsEmptyElement)
							{
								reader.Read();

								string mergedFreeBusy = reader.Value;

								item.npute = mergedFreeBusy;
							}

							break;

						case "CalendarEventArray":
							// Each CalendarEvent child is read through its own subtree reader into
							// a list, while ugqqb and dspjo step through the array's reader. The
							// list is always converted, so when the array element is present but
							// has no matching children, cakar becomes an empty array rather than
							// null.
							XmlReader eventsReader = reader.ReadSubtree();

							System.Collections.Generic.List<tdpqa> events = new System.Collections.Generic.List<tdpqa>();

							while (ugqqb(eventsReader))
							{
								if (reader.NodeType == XmlNodeType.Element && eventsReader.LocalName == "CalendarEvent")
								{
									this.calendarEventSerializer = CalendarEventSerializer.GetInstance("CalendarEvent");

									events.Add(this.calendarEventSerializer.vynbh(eventsReader.ReadSubtree()));

									this.fpeku(reader, "CalendarEvent");
								}

								dspjo(eventsReader);
							}

							item.cakar = events.ToArray();

							break;

						case "WorkingHours":
							// Working hours are fetched through bdtby.wvmbd instead of a
							// GetInstance method, but are read with the same subtree-then-fpeku
							// sequence.
							this.workingHoursSerializer = bdtby.wvmbd("WorkingHours");

							item.jpwwg = this.workingHoursSerializer.vynbh(reader.ReadSubtree());

							this.fpeku(reader, "WorkingHours");

							break;
					}
				}

				if (rvymr)
				{
					dspjo(reader);
				}
			}
			while (kqgdt(reader));
		}
	}

	/// <summary>
	/// Fills an umowb with a response message and a free/busy view, each read by its own child
	/// serializer.
	/// </summary>
	internal class FreeBusyResponseSerializer : zfvls<umowb>
	{
		private hydjj responseMessageSerializer;

		private FreeBusyViewSerializer freeBusyViewSerializer;

		public static FreeBusyResponseSerializer GetInstance(string name)
		{
			FreeBusyResponseSerializer instance = ldtsy.mchvn<FreeBusyResponseSerializer>(name);

			if (instance == null)
			{
				instance = new FreeBusyResponseSerializer(name);

				ldtsy.pqxye(instance);
			}

			return instance;
		}

		public FreeBusyResponseSerializer(string name)
			: base(name)
		{
		}

		public override void sblzi(XmlReader reader, umowb item)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "ResponseMessage":
							// The response message serializer comes from hydjj.tseml and is read
							// the same way as the view below.
							this.responseMessageSerializer = hydjj.tseml("ResponseMessage");

							item.eacre = this.responseMessageSerializer.vynbh(reader.ReadSubtree());

							this.fpeku(reader, "ResponseMessage");

							break;

						case "FreeBusyView":
							this.freeBusyViewSerializer = FreeBusyViewSerializer.GetInstance("FreeBusyView");

							item.yucan = this.freeBusyViewSerializer.vynbh(reader.ReadSubtree());

							this.fpeku(reader, "FreeBusyView");

							break;
					}
				}

				if (rvymr)
				{
					dspjo(reader);
				}
			}
			while (kqgdt(reader));
		}
	}

	/// <summary>
	/// Fills a jyysz with an array of free/busy responses and an optional suggestions response.
	/// </summary>
	internal class AvailabilityResponseSerializer : zfvls<jyysz>
	{
		private FreeBusyResponseSerializer freeBusyResponseSerializer;

		private bdizx suggestionsResponseSerializer;

		public static AvailabilityResponseSerializer GetInstance(string name)
		{
			AvailabilityResponseSerializer instance = ldtsy.mchvn<AvailabilityResponseSerializer>(name);

			if (instance == null)
			{
				instance = new AvailabilityResponseSerializer(name);

				ldtsy.pqxye(instance);
			}

			return instance;
		}

		public AvailabilityResponseSerializer(string name)
			: base(name)
		{
		}

		public override void sblzi(XmlReader reader, jyysz item)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "FreeBusyResponseArray":
							// This uses the same list-then-array pattern as CalendarEventArray, so
							// gudzc is an empty array when no FreeBusyResponse child is read.
							XmlReader responsesReader = reader.ReadSubtree();

							System.Collections.Generic.List<umowb> responses = new System.Collections.Generic.List<umowb>();

							while (ugqqb(responsesReader))
							{
								if (reader.NodeType == XmlNodeType.Element && responsesReader.LocalName == "FreeBusyResponse")
								{
									this.freeBusyResponseSerializer = FreeBusyResponseSerializer.GetInstance("FreeBusyResponse");

									responses.Add(this.freeBusyResponseSerializer.vynbh(responsesReader.ReadSubtree()));

									this.fpeku(reader, "FreeBusyResponse");
								}

								dspjo(responsesReader);
							}

							item.gudzc = responses.ToArray();

							break;

						case "SuggestionsResponse":
							// The suggestions serializer is obtained from bdizx.qvgho rather than
							// through GetInstance.
							this.suggestionsResponseSerializer = bdizx.qvgho("SuggestionsResponse");

							item.iuewh = this.suggestionsResponseSerializer.vynbh(reader.ReadSubtree());

							this.fpeku(reader, "SuggestionsResponse");

							break;
					}
				}

				if (rvymr)
				{
					dspjo(reader);
				}
			}
			while (kqgdt(reader));
		}
	}
	
	/// <summary>
	/// Fills an mdmaq with a single object id.
	/// </summary>
	internal class ExternalDirectoryObjectSerializer : zfvls<mdmaq>
	{
		public static ExternalDirectoryObjectSerializer GetInstance(string name)
		{
			ExternalDirectoryObjectSerializer instance = ldtsy.mchvn<ExternalDirectoryObjectSerializer>(name);

			if (instance == null)
			{
				instance = new ExternalDirectoryObjectSerializer(name);

				ldtsy.pqxye(instance);
			}

			return instance;
		}

		public ExternalDirectoryObjectSerializer(string name)
			: base(name)
		{
		}

		public override void sblzi(XmlReader reader, mdmaq item)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// Only ExternalDirectoryObjectId is recognised, so one combined condition
					// stands in for a switch. An empty element or any other name leaves jhuwf
					// unchanged.
					if (reader.LocalName == "ExternalDirectoryObjectId" && !reader.IsEmptyElement)
					{
						reader.Read();

						string objectId = reader.Value;

						item.jhuwf = objectId;
					}
				}

				if (rvymr)
				{
					dspjo(reader);
				}
			}
			while (kqgdt(reader));
		}
	}
}
