using System;
using System.Collections.Generic;
using System.Xml;

namespace rtuin
{
	/// <summary>
	/// Represents a time zone with its standard and daylight time rules.
	/// </summary>
	internal class zsopr : dlzjm<xruti>
	{
		/// <summary>
		/// This holds the most recently used rule helper. It is reassigned before every use because
		/// the cached instance differs between StandardTime and DaylightTime.
		/// </summary>
		private nscxz jlxuf;

		/// <summary>
		/// Gets a cached singleton instance of the deserialization helper object.
		/// The instance is recreated when given name differs from the last one.
		/// Simple caching of serializer helpers speeds up subsequent serialization.
		/// </summary>
		/// <param name="elementName">Name of the element to be serialized.</param>
		/// <returns>Serializer helper instance.</returns>
		public static zsopr jxkoy(string elementName)
		{
			// A null result means no helper is cached for this element name yet. The new instance
			// is registered so later calls with the same name reuse it instead of allocating
			// again.
			zsopr instance = tjugs.dcvcu<zsopr>(elementName);
			if (instance == null)
			{
				instance = new zsopr(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}

		/// <summary>
		/// Creates a new serializer helper object.
		/// </summary>
		/// <param name="elementName">Name of the element to be serialized.</param>
		public zsopr(string elementName)
			: base(elementName)
		{
		}

		/// <summary>
		/// Deserializes time zone.
		/// </summary>
		/// <param name="reader">Reader to deserialize from.</param>
		/// <param name="value">Value to be filled.</param>
		public override void pnnag(XmlReader reader, xruti value)
		{
			// When the reader is positioned on this helper's start element, the reader moves into
			// its content so the loop below sees child elements rather than the wrapper itself.
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			#pragma warning disable 642

			// element: Bias
			do
			{
				// Attribute nodes are matched as well, so a value given as an attribute with one
				// of these names is read the same way as a child element.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string sValue;
					switch (reader.LocalName)
					{
					case "Bias":
						// An empty element such as <Bias/> has no text node, so the field keeps
						// its default value instead of being set to zero.
						if (!reader.IsEmptyElement)
						{
							// read content of the element
							reader.Read();
							sValue = reader.Value;

							// deserialize value of type 'i4'
							value.inqso = Convert.ToInt32(sValue);
						}
						break;

					case "StandardTime":
						jlxuf = nscxz.cyrtd("StandardTime");
						// ReadSubtree limits the nested helper to this element, so it cannot read
						// past the end tag into the sibling rule.
						value.ysmit = jlxuf.wfwje(reader.ReadSubtree());

						// skip the original element content and keep position
						// behind the element or at the EndElement in case of end tag
						bhzob(reader, "StandardTime");
						break;

					case "DaylightTime":
						jlxuf = nscxz.cyrtd("DaylightTime");
						value.whpsy = jlxuf.wfwje(reader.ReadSubtree());

						// skip the original element content and keep position
						// behind the element or at the EndElement in case of end tag
						bhzob(reader, "DaylightTime");
						break;
					}
				}
				// This flag controls whether the loop advances the reader itself. When it is
				// false, the advance is left to the loop condition.
				if (tmjpg)
				{
					kauyc(reader);
				}
			}
			while (xjgse(reader));
			#pragma warning restore 642
		}
	}

	/// <summary>
	/// Represents a time zone transition rule.
	/// </summary>
	internal class nscxz : dlzjm<koool>
	{
		/// <summary>
		/// Gets a cached singleton instance of the deserialization helper object.
		/// The instance is recreated when given name differs from the last one.
		/// Simple caching of serializer helpers speeds up subsequent serialization.
		/// </summary>
		/// <param name="elementName">Name of the element to be serialized.</param>
		/// <returns>Serializer helper instance.</returns>
		public static nscxz cyrtd(string elementName)
		{
			nscxz instance = tjugs.dcvcu<nscxz>(elementName);
			if (instance == null)
			{
				instance = new nscxz(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}

		/// <summary>
		/// Creates a new serializer helper object.
		/// </summary>
		/// <param name="elementName">Name of the element to be serialized.</param>
		public nscxz(string elementName)
			: base(elementName)
		{
		}

		/// <summary>
		/// Deserializes time zone rule.
		/// </summary>
		/// <param name="reader">Reader to deserialize from.</param>
		/// <param name="value">Value to be filled.</param>
		public override void pnnag(XmlReader reader, koool value)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			#pragma warning disable 642

			// element: Bias
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string sValue;
					switch (reader.LocalName)
					{
					case "Bias":
						if (!reader.IsEmptyElement)
						{
							// read content of the element
							reader.Read();
							sValue = reader.Value;

							// deserialize value of type 'i4'
							value.jybwn = Convert.ToInt32(sValue);
						}
						break;

					case "Time":
						if (!reader.IsEmptyElement)
						{
							// read content of the element
							reader.Read();
							sValue = reader.Value;

							// value is used for deserialization as is
							value.ulzzj = sValue;
						}
						break;

					case "DayOrder":
						if (!reader.IsEmptyElement)
						{
							// read content of the element
							reader.Read();
							sValue = reader.Value;

							// deserialize value of type 'i2'
							value.eduby = Convert.ToInt16(sValue);
						}
						break;

					case "Month":
						if (!reader.IsEmptyElement)
						{
							// read content of the element
							reader.Read();
							sValue = reader.Value;

							// deserialize value of type 'i2'
							value.upmzv = Convert.ToInt16(sValue);
						}
						break;

					case "DayOfWeek":
						if (!reader.IsEmptyElement)
						{
							// read content of the element
							reader.Read();
							sValue = reader.Value;

							// value is used for deserialization as is
							value.enghu = sValue;
						}
						break;

					case "Year":
						if (!reader.IsEmptyElement)
						{
							// read content of the element
							reader.Read();
							sValue = reader.Value;

							// value is used for deserialization as is
							value.rxpuk = sValue;
						}
						break;
					}
				}
				if (tmjpg)
				{
					kauyc(reader);
				}
			}
			while (xjgse(reader));
			#pragma warning restore 642
		}
	}

	/// <summary>
	/// Represents details of a calendar event.
	/// </summary>
	internal class esuim : dlzjm<tcmoe>
	{
		/// <summary>
		/// Gets a cached singleton instance of the deserialization helper object.
		/// The instance is recreated when given name differs from the last one.
		/// Simple caching of serializer helpers speeds up subsequent serialization.
		/// </summary>
		/// <param name="elementName">Name of the element to be serialized.</param>
		/// <returns>Serializer helper instance.</returns>
		public static esuim birdv(string elementName)
		{
			esuim instance = tjugs.dcvcu<esuim>(elementName);
			if (instance == null)
			{
				instance = new esuim(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}

		/// <summary>
		/// Creates a new serializer helper object.
		/// </summary>
		/// <param name="elementName">Name of the element to be serialized.</param>
		public esuim(string elementName)
			: base(elementName)
		{
		}

		/// <summary>
		/// Deserializes calendar event details.
		/// </summary>
		/// <param name="reader">Reader to deserialize from.</param>
		/// <param name="value">Value to be filled.</param>
		public override void pnnag(XmlReader reader, tcmoe value)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			#pragma warning disable 642

			// element: ID
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string sValue;
					switch (reader.LocalName)
					{
					case "ID":
						if (!reader.IsEmptyElement)
						{
							// read content of the element
							reader.Read();
							// reader.Value here is the first child node after the start tag. For
							// ordinary text content that is the element text.
							sValue = reader.Value;

							// value is used for deserialization as is
							value.xshfy = sValue;
						}
						break;

					case "Subject":
						if (!reader.IsEmptyElement)
						{
							// read content of the element
							reader.Read();
							sValue = reader.Value;

							// value is used for deserialization as is
							value.wfckn = sValue;
						}
						break;

					case "Location":
						if (!reader.IsEmptyElement)
						{
							// read content of the element
							reader.Read();
							sValue = reader.Value;

							// value is used for deserialization as is
							value.dmptr = sValue;
						}
						break;

					case "IsMeeting":
						if (!reader.IsEmptyElement)
						{
							// read content of the element
							reader.Read();
							sValue = reader.Value;

							// deserialize value of type 'bool0_1'
							value.xrwev = Convert.ToBoolean(sValue);
						}
						break;

					case "IsRecurring":
						if (!reader.IsEmptyElement)
						{
							// read content of the element
							reader.Read();
							sValue = reader.Value;

							// deserialize value of type 'bool0_1'
							value.hertf = Convert.ToBoolean(sValue);
						}
						break;

					case "IsException":
						if (!reader.IsEmptyElement)
						{
							// read content of the element
							reader.Read();
							sValue = reader.Value;

							// deserialize value of type 'bool0_1'
							value.yepfx = Convert.ToBoolean(sValue);
						}
						break;

					case "IsReminderSet":
						if (!reader.IsEmptyElement)
						{
							// read content of the element
							reader.Read();
							sValue = reader.Value;

							// deserialize value of type 'bool0_1'
							value.tzypi = Convert.ToBoolean(sValue);
						}
						break;

					case "IsPrivate":
						if (!reader.IsEmptyElement)
						{
							// read content of the element
							reader.Read();
							sValue = reader.Value;

							// deserialize value of type 'bool0_1'
							value.vkxfq = Convert.ToBoolean(sValue);
						}
						break;
					}
				}
				if (tmjpg)
				{
					kauyc(reader);
				}
			}
			while (xjgse(reader));
			#pragma warning restore 642
		}
	}

	/// <summary>
	/// Describes a period of time that an individual is occupied.
	/// </summary>
	internal class kojrr : dlzjm<qxkwk>
	{
		private esuim tduwb;

		/// <summary>
		/// Gets a cached singleton instance of the deserialization helper object.
		/// The instance is recreated when given name differs from the last one.
		/// Simple caching of serializer helpers speeds up subsequent serialization.
		/// </summary>
		/// <param name="elementName">Name of the element to be serialized.</param>
		/// <returns>Serializer helper instance.</returns>
		public static kojrr sgzxp(string elementName)
		{
			kojrr instance = tjugs.dcvcu<kojrr>(elementName);
			if (instance == null)
			{
				instance = new kojrr(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}

		/// <summary>
		/// Creates a new serializer helper object.
		/// </summary>
		/// <param name="elementName">Name of the element to be serialized.</param>
		public kojrr(string elementName)
			: base(elementName)
		{
		}

		/// <summary>
		/// Deserializes period of time that an individual is occupied and the type of activity during that time.
		/// </summary>
		/// <param name="reader">Reader to deserialize from.</param>
		/// <param name="value">Value to be filled.</param>
		public override void pnnag(XmlReader reader, qxkwk value)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			#pragma warning disable 642

			// element: StartTime
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string sValue;
					switch (reader.LocalName)
					{
					case "StartTime":
						if (!reader.IsEmptyElement)
						{
							// read content of the element
							reader.Read();
							sValue = reader.Value;

							// deserialize value of type 'dateTime'
							value.wneaz = Convert.ToDateTime(sValue);
						}
						break;

					case "EndTime":
						if (!reader.IsEmptyElement)
						{
							// read content of the element
							reader.Read();
							sValue = reader.Value;

							// deserialize value of type 'dateTime'
							value.fgcar = Convert.ToDateTime(sValue);
						}
						break;

					case "BusyType":
						if (!reader.IsEmptyElement)
						{
							// read content of the element
							reader.Read();
							sValue = reader.Value;

							// get valid companion enumeration type member
							value.xengw = fhjqd.ytbfa(sValue);
						}
						break;

					case "CalendarEventDetails":
						// The event details helper is fetched from the cache each time, so the
						// field refers to the helper for the CalendarEventDetails element name.
						tduwb = esuim.birdv("CalendarEventDetails");
						value.qcakm = tduwb.wfwje(reader.ReadSubtree());

						// skip the original element content and keep position
						// behind the element or at the EndElement in case of end tag
						bhzob(reader, "CalendarEventDetails");
						break;
					}
				}
				if (tmjpg)
				{
					kauyc(reader);
				}
			}
			while (xjgse(reader));
			#pragma warning restore 642
		}
	}

	/// <summary>
	/// Describes the free/busy time information for an individual.
	/// </summary>
	internal class hiyjq : dlzjm<avhci>
	{
		private kojrr ytnmw;
		private lndax jqepy;

		/// <summary>
		/// Gets a cached singleton instance of the deserialization helper object.
		/// The instance is recreated when given name differs from the last one.
		/// Simple caching of serializer helpers speeds up subsequent serialization.
		/// </summary>
		/// <param name="elementName">Name of the element to be serialized.</param>
		/// <returns>Serializer helper instance.</returns>
		public static hiyjq bieko(string elementName)
		{
			hiyjq instance = tjugs.dcvcu<hiyjq>(elementName);
			if (instance == null)
			{
				instance = new hiyjq(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}

		/// <summary>
		/// Creates a new serializer helper object.
		/// </summary>
		/// <param name="elementName">Name of the element to be serialized.</param>
		public hiyjq(string elementName)
			: base(elementName)
		{
		}

		/// <summary>
		/// Deserializes free/busy time information for an individual.
		/// </summary>
		/// <param name="reader">Reader to deserialize from.</param>
		/// <param name="value">Value to be filled.</param>
		public override void pnnag(XmlReader reader, avhci value)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			#pragma warning disable 642

			// element: FreeBusyViewType
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string sValue;
					switch (reader.LocalName)
					{
					case "FreeBusyViewType":
						if (!reader.IsEmptyElement)
						{
							// read content of the element
							reader.Read();
							sValue = reader.Value;

							// get enumeration type member
							value.zufmr = nyvtj.flxlr(sValue);
						}
						break;

					case "MergedFreeBusy":
						if (!reader.IsEmptyElement)
						{
							// read content of the element
							reader.Read();
							sValue = reader.Value;

							// value is used for deserialization as is
							value.qyrhg = sValue;
						}
						break;

					case "CalendarEventArray":
						// element is an array
						XmlReader itemsReader = reader.ReadSubtree();
						var items = new List<qxkwk>();

						// Items are gathered in a list because the count is not known up front. An
						// array element with no CalendarEvent children yields an empty array, not
						// null.
						while (rzhry(itemsReader))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								switch (itemsReader.LocalName)
								{
								case "CalendarEvent":
									// get helper instance which can perform deserialization itself
									ytnmw = kojrr.sgzxp("CalendarEvent");

									// create item instance and deserialize element content into
									items.Add(ytnmw.wfwje(itemsReader.ReadSubtree()));
									bhzob(reader, "CalendarEvent");
									break;
								}
							}
							kauyc(itemsReader);
						}
						// create array instance and initialize it with the collected items
						value.xdtcz = items.ToArray();
						break;

					case "WorkingHours":
						// Working hours are read by their own helper from a subtree, so their
						// inner elements do not clash with names matched in this switch.
						jqepy = lndax.sdqie("WorkingHours");
						value.qkzen = jqepy.wfwje(reader.ReadSubtree());

						// skip the original element content and keep position
						// behind the element or at the EndElement in case of end tag
						bhzob(reader, "WorkingHours");
						break;
					}
				}
				if (tmjpg)
				{
					kauyc(reader);
				}
			}
			while (xjgse(reader));
			#pragma warning restore 642
		}
	}

	/// <summary>
	/// Describes the free/busy response message sent in response to a GetUserAvailability request.
	/// </summary>
	internal class kctao : dlzjm<jycmn>
	{
		private vmnyu fiamf;
		private hiyjq quocq;

		/// <summary>
		/// Gets a cached singleton instance of the deserialization helper object.
		/// The instance is recreated when given name differs from the last one.
		/// Simple caching of serializer helpers speeds up subsequent serialization.
		/// </summary>
		/// <param name="elementName">Name of the element to be serialized.</param>
		/// <returns>Serializer helper instance.</returns>
		public static kctao zwmwa(string elementName)
		{
			kctao instance = tjugs.dcvcu<kctao>(elementName);
			if (instance == null)
			{
				instance = new kctao(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}

		/// <summary>
		/// Creates a new serializer helper object.
		/// </summary>
		/// <param name="elementName">Name of the element to be serialized.</param>
		public kctao(string elementName)
			: base(elementName)
		{
		}

		/// <summary>
		/// Deserializes free/busy response message.
		/// </summary>
		/// <param name="reader">Reader to deserialize from.</param>
		/// <param name="value">Value to be filled.</param>
		public override void pnnag(XmlReader reader, jycmn value)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			#pragma warning disable 642

			// element: ResponseMessage
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					case "ResponseMessage":
						fiamf = vmnyu.akmer("ResponseMessage");
						// ResponseMessage and FreeBusyView can appear in either order, because
						// each iteration matches by local name only.
						value.zsrei = fiamf.wfwje(reader.ReadSubtree());

						// skip the original element content and keep position
						// behind the element or at the EndElement in case of end tag
						bhzob(reader, "ResponseMessage");
						break;

					case "FreeBusyView":
						quocq = hiyjq.bieko("FreeBusyView");
						value.ssnuf = quocq.wfwje(reader.ReadSubtree());

						// skip the original element content and keep position
						// behind the element or at the EndElement in case of end tag
						bhzob(reader, "FreeBusyView");
						break;
					}
				}
				if (tmjpg)
				{
					kauyc(reader);
				}
			}
			while (xjgse(reader));
			#pragma warning restore 642
		}
	}

	/// <summary>
	/// Describes the response to a GetUserAvailability request.
	/// </summary>
	internal class bqmrt : dlzjm<hzbju>
	{
		private kctao gbpts;
		private ulcoo xldzm;

		/// <summary>
		/// Gets a cached singleton instance of the deserialization helper object.
		/// The instance is recreated when given name differs from the last one.
		/// Simple caching of serializer helpers speeds up subsequent serialization.
		/// </summary>
		/// <param name="elementName">Name of the element to be serialized.</param>
		/// <returns>Serializer helper instance.</returns>
		public static bqmrt tyzkh(string elementName)
		{
			bqmrt instance = tjugs.dcvcu<bqmrt>(elementName);
			if (instance == null)
			{
				instance = new bqmrt(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}

		/// <summary>
		/// Creates a new serializer helper object.
		/// </summary>
		/// <param name="elementName">Name of the element to be serialized.</param>
		public bqmrt(string elementName)
			: base(elementName)
		{
		}

		/// <summary>
		/// Deserializes lists of both attendee free/busy availability and meeting time suggestions.
		/// </summary>
		/// <param name="reader">Reader to deserialize from.</param>
		/// <param name="value">Value to be filled.</param>
		public override void pnnag(XmlReader reader, hzbju value)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			#pragma warning disable 642

			// element: FreeBusyResponseArray
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					case "FreeBusyResponseArray":
						// element is an array
						XmlReader itemsReader = reader.ReadSubtree();
						var items = new List<jycmn>();

						// Each FreeBusyResponse is read through its own subtree reader, so a
						// nested element with the same name inside a response cannot end the outer
						// loop early.
						while (rzhry(itemsReader))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								switch (itemsReader.LocalName)
								{
								case "FreeBusyResponse":
									// get helper instance which can perform deserialization itself
									gbpts = kctao.zwmwa("FreeBusyResponse");

									// create item instance and deserialize element content into
									items.Add(gbpts.wfwje(itemsReader.ReadSubtree()));
									bhzob(reader, "FreeBusyResponse");
									break;
								}
							}
							kauyc(itemsReader);
						}
						// create array instance and initialize it with the collected items
						value.qrkhb = items.ToArray();
						break;

					case "SuggestionsResponse":
						xldzm = ulcoo.bjwbz("SuggestionsResponse");
						// Suggestions are read independently of the free/busy array, and the field
						// stays untouched when the element is absent.
						value.angut = xldzm.wfwje(reader.ReadSubtree());

						// skip the original element content and keep position
						// behind the element or at the EndElement in case of end tag
						bhzob(reader, "SuggestionsResponse");
						break;
					}
				}
				if (tmjpg)
				{
					kauyc(reader);
				}
			}
			while (xjgse(reader));
			#pragma warning restore 642
		}
	}

	/// <summary>
	/// Represents contact not known in local database.
	/// </summary>
	internal class izrvq : dlzjm<koyoj>
	{
		/// <summary>
		/// Gets a cached singleton instance of the deserialization helper object.
		/// The instance is recreated when given name differs from the last one.
		/// Simple caching of serializer helpers speeds up subsequent serialization.
		/// </summary>
		/// <param name="elementName">Name of the element to be serialized.</param>
		/// <returns>Serializer helper instance.</returns>
		public static izrvq mgfif(string elementName)
		{
			izrvq instance = tjugs.dcvcu<izrvq>(elementName);
			if (instance == null)
			{
				instance = new izrvq(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}

		/// <summary>
		/// Creates a new serializer helper object.
		/// </summary>
		/// <param name="elementName">Name of the element to be serialized.</param>
		public izrvq(string elementName)
			: base(elementName)
		{
		}

		/// <summary>
		/// Deserializes directory object ID.
		/// </summary>
		/// <param name="reader">Reader to deserialize from.</param>
		/// <param name="value">Value to be filled.</param>
		public override void pnnag(XmlReader reader, koyoj value)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			#pragma warning disable 642

			// element: ExternalDirectoryObjectId
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string sValue;
					switch (reader.LocalName)
					{
					case "ExternalDirectoryObjectId":
						if (!reader.IsEmptyElement)
						{
							// read content of the element
							reader.Read();
							// An empty ExternalDirectoryObjectId element leaves the id unset
							// rather than setting it to an empty string.
							sValue = reader.Value;

							// value is used for deserialization as is
							value.gbmcp = sValue;
						}
						break;
					}
				}
				// As in the other helpers, the reader is advanced here only when the flag requires
				// it, and the loop continues while the condition reports more content.
				if (tmjpg)
				{
					kauyc(reader);
				}
			}
			while (xjgse(reader));
			#pragma warning restore 642
		}
	}
}
