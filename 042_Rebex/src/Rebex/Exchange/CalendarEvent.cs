/*
 * Turns nested XML elements into typed objects, one reader class per element type, and each class
 * follows the same pattern. A static MH method supplies the instance for an element name, and FH
 * walks the element's nodes. FH matches child elements by local name and copies each child's text
 * into a field of the target object, converting numbers, booleans, dates and enumerated values on
 * the way. Composite children are handed to another reader's FH through a subtree reader, so data
 * flows SKR to JKR to KKR to RKR to WKR, with UA, XRR and IRR handling side branches. ERR and FKR
 * are standalone leaf readers.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace Rebex.Exchange
{
	/// <summary>
	/// Fills an OTJ from Bias, Time, DayOrder, Month, DayOfWeek and Year; the three numeric
	/// elements go through Convert and the rest are kept as raw text.
	/// </summary>
	internal class ERR : PA<OTJ>
	{
		public ERR(string name):base(name)
		{
		}

		/// <summary>
		/// Returns whatever AA.N yields for the name, and only when that is null builds a new
		/// instance, passes it to AA.A and returns it; every reader class here has the same
		/// factory.
		/// </summary>
		public static ERR MH(string name)
		{
			ERR result = AA.N<ERR>(name);
			if (result == null)
			{
				result = new ERR(name);
				AA.A(result);
			}
			return result;
		}

		public override void FH(XmlReader reader, OTJ value)
		{
			if (this.CH(reader))
			{
				this.YH(reader);
			}
			while (true)
			{
				// Only element and attribute nodes are matched by name; any other node type falls
				// straight through to the checks at the end of the loop body.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					case "Bias":
						// A self-closing element such as <Bias/> leaves the field unchanged.
						// <Bias></Bias> is not IsEmptyElement, so Read lands on the end tag, Value
						// is "", and Convert.ToInt32 throws FormatException.
						if (!reader.IsEmptyElement)
						{
							// Read moves onto the text node so Value holds the element's content;
							// for "-60" the field R becomes -60.
							reader.Read();
							string text = reader.Value;
							value.R = Convert.ToInt32(text);
						}
						break;
					case "Time":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string text = reader.Value;
							value.J = text;
						}
						break;
					case "DayOrder":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string text = reader.Value;
							// Convert.ToInt16 throws OverflowException for text outside
							// -32768..32767, for example "40000".
							value.D = Convert.ToInt16(text);
						}
						break;
					case "Month":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string text = reader.Value;
							value.C = Convert.ToInt16(text);
						}
						break;
					case "DayOfWeek":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string text = reader.Value;
							value.Z = text;
						}
						break;
					case "Year":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string text = reader.Value;
							value.T = text;
						}
						break;
					}
				}
				// The loop body always runs once before NH is consulted; a false result from NH
				// ends the loop.
				if (this.DH)
				{
					this.YH(reader);
				}
				if (!this.NH(reader))
				{
					break;
				}
			}
		}
	}

	/// <summary>
	/// Fills a GTJ from a details element: three text fields plus five flags, each parsed with
	/// Convert.ToBoolean.
	/// </summary>
	internal class WKR : PA<GTJ>
	{
		public WKR(string name):base(name)
		{
		}

		public static WKR MH(string name)
		{
			WKR result = AA.N<WKR>(name);
			if (result == null)
			{
				result = new WKR(name);
				AA.A(result);
			}
			return result;
		}

		public override void FH(XmlReader reader, GTJ value)
		{
			if (this.CH(reader))
			{
				this.YH(reader);
			}
			bool flag;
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
							string text = reader.Value;
							value.R = text;
						}
						break;
					case "Subject":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string text = reader.Value;
							value.J = text;
						}
						break;
					case "Location":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string text = reader.Value;
							value.D = text;
						}
						break;
					case "IsMeeting":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string text = reader.Value;
							// Convert.ToBoolean accepts "true" or "false" in any letter case but
							// throws FormatException on the other XML boolean forms "1" and "0".
							value.C = Convert.ToBoolean(text);
						}
						break;
					case "IsRecurring":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string text = reader.Value;
							value.Z = Convert.ToBoolean(text);
						}
						break;
					case "IsException":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string text = reader.Value;
							value.T = Convert.ToBoolean(text);
						}
						break;
					case "IsReminderSet":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string text = reader.Value;
							value.N = Convert.ToBoolean(text);
						}
						break;
					case "IsPrivate":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string text = reader.Value;
							value.A = Convert.ToBoolean(text);
						}
						break;
					}
				}
				if (this.DH)
				{
					this.YH(reader);
				}
				flag = this.NH(reader);
			}
			while (flag);
		}
	}

	/// <summary>
	/// Fills a UTJ with start and end times, a busy type converted by OAR.R, and an optional nested
	/// details object read by WKR.
	/// </summary>
	internal class RKR : PA<UTJ>
	{
		private WKR detailsSerializer;
		public RKR(string name):base(name)
		{
		}

		public static RKR MH(string name)
		{
			RKR result = AA.N<RKR>(name);
			if (result == null)
			{
				result = new RKR(name);
				AA.A(result);
			}
			return result;
		}

		public override void FH(XmlReader reader, UTJ value)
		{
			if (this.CH(reader))
			{
				this.YH(reader);
			}
			bool flag;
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
							string text = reader.Value;
							// Convert.ToDateTime parses with the current culture; a string
							// carrying a UTC offset comes back converted to local time.
							value.R = Convert.ToDateTime(text);
						}
						break;
					case "EndTime":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string text = reader.Value;
							value.J = Convert.ToDateTime(text);
						}
						break;
					case "BusyType":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string text = reader.Value;
							value.D = OAR.R(text);
						}
						break;
					case "CalendarEventDetails":
						// The field is overwritten on every match, so it only holds the reader
						// fetched most recently.
						detailsSerializer = WKR.MH("CalendarEventDetails");
						// ReadSubtree returns a reader limited to the current element, so the
						// nested FH consumes only that element's content; the outer reader must
						// not be moved while the subtree reader is in use.
						value.C = detailsSerializer.FH(reader.ReadSubtree());
						this.ZH(reader, "CalendarEventDetails");
						break;
					}
				}
				if (this.DH)
				{
					this.YH(reader);
				}
				flag = this.NH(reader);
			}
			while (flag);
		}
	}

	/// <summary>
	/// Fills an ITJ with a view type converted by SHR.R, a merged free/busy string, an array of
	/// events read by RKR and working hours read by XRR.
	/// </summary>
	internal class KKR : PA<ITJ>
	{
		private RKR calendarEventSerializer;
		private XRR workingHoursSerializer;
		public KKR(string name):base(name)
		{
		}

		public static KKR MH(string name)
		{
			KKR result = AA.N<KKR>(name);
			if (result == null)
			{
				result = new KKR(name);
				AA.A(result);
			}
			return result;
		}

		public override void FH(XmlReader reader, ITJ value)
		{
			if (this.CH(reader))
			{
				this.YH(reader);
			}
			bool flag;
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
							string text = reader.Value;
							value.R = SHR.R(text);
						}
						break;
					case "MergedFreeBusy":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string text = reader.Value;
							value.J = text;
						}
						break;
					case "CalendarEventArray":
					{
						// Each CalendarEvent child is parsed through its own subtree and appended
						// in document order.
						XmlReader arrayReader = reader.ReadSubtree();
						List<UTJ> list = new List<UTJ>();
						while (this.TH(arrayReader))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								switch (arrayReader.LocalName)
								{
								case "CalendarEvent":
									calendarEventSerializer = RKR.MH("CalendarEvent");
									list.Add(calendarEventSerializer.FH(arrayReader.ReadSubtree()));
									this.ZH(reader, "CalendarEvent");
									break;
								}
							}
							this.YH(arrayReader);
						}
						// The list is converted even when no child matched, so D becomes a
						// zero-length array, not null, for an empty array element.
						value.D = list.ToArray();
						break;
					}
					case "WorkingHours":
						workingHoursSerializer = XRR.MH("WorkingHours");
						value.C = workingHoursSerializer.FH(reader.ReadSubtree());
						this.ZH(reader, "WorkingHours");
						break;
					}
				}
				if (this.DH)
				{
					this.YH(reader);
				}
				flag = this.NH(reader);
			}
			while (flag);
		}
	}

	/// <summary>
	/// Builds a VTJ from a response message read by UA and a free/busy view read by KKR; either
	/// stays unset when its element is absent.
	/// </summary>
	internal class JKR : PA<VTJ>
	{
		private UA responseMessageSerializer;
		private KKR freeBusyViewSerializer;
		public JKR(string name):base(name)
		{
		}

		public static JKR MH(string name)
		{
			JKR result = AA.N<JKR>(name);
			if (result == null)
			{
				result = new JKR(name);
				AA.A(result);
			}
			return result;
		}

		public override void FH(XmlReader reader, VTJ value)
		{
			if (this.CH(reader))
			{
				this.YH(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					case "ResponseMessage":
						responseMessageSerializer = UA.MH("ResponseMessage");
						value.R = responseMessageSerializer.FH(reader.ReadSubtree());
						this.ZH(reader, "ResponseMessage");
						break;
					case "FreeBusyView":
						freeBusyViewSerializer = KKR.MH("FreeBusyView");
						value.J = freeBusyViewSerializer.FH(reader.ReadSubtree());
						this.ZH(reader, "FreeBusyView");
						break;
					}
				}
				if (this.DH)
				{
					this.YH(reader);
				}
			}
			while (this.NH(reader));
		}
	}

	/// <summary>
	/// Outermost reader of the chain: collects FreeBusyResponse children through JKR into R and
	/// passes SuggestionsResponse to IRR for J.
	/// </summary>
	internal class SKR : PA<XTJ>
	{
		private JKR freeBusyResponseSerializer;
		private IRR suggestionsSerializer;
		public SKR(string name):base(name)
		{
		}

		public static SKR MH(string name)
		{
			SKR result = AA.N<SKR>(name);
			if (result == null)
			{
				result = new SKR(name);
				AA.A(result);
			}
			return result;
		}

		public override void FH(XmlReader reader, XTJ value)
		{
			if (this.CH(reader))
			{
				this.YH(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					case "FreeBusyResponseArray":
					{
						// Same array pattern as the calendar event array: one subtree per
						// FreeBusyResponse, gathered into a list that always becomes an array,
						// possibly empty.
						XmlReader arrayReader = reader.ReadSubtree();
						List<VTJ> list = new List<VTJ>();
						while (this.TH(arrayReader))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								switch (arrayReader.LocalName)
								{
								case "FreeBusyResponse":
									freeBusyResponseSerializer = JKR.MH("FreeBusyResponse");
									list.Add(freeBusyResponseSerializer.FH(arrayReader.ReadSubtree()));
									this.ZH(reader, "FreeBusyResponse");
									break;
								}
							}
							this.YH(arrayReader);
						}
						value.R = list.ToArray();
						break;
					}
					case "SuggestionsResponse":
						suggestionsSerializer = IRR.MH("SuggestionsResponse");
						value.J = suggestionsSerializer.FH(reader.ReadSubtree());
						this.ZH(reader, "SuggestionsResponse");
						break;
					}
				}
				if (this.DH)
				{
					this.YH(reader);
				}
			}
			while (this.NH(reader));
		}
	}

	/// <summary>
	/// Reads one text field, R, from ExternalDirectoryObjectId; other child elements are passed
	/// over without effect.
	/// </summary>
	internal class FKR : PA<QTJ>
	{
		public FKR(string name):base(name)
		{
		}

		public static FKR MH(string name)
		{
			FKR result = AA.N<FKR>(name);
			if (result == null)
			{
				result = new FKR(name);
				AA.A(result);
			}
			return result;
		}

		public override void FH(XmlReader reader, QTJ value)
		{
			if (this.CH(reader))
			{
				this.YH(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					case "ExternalDirectoryObjectId":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string text = reader.Value;
							value.R = text;
						}
						break;
					}
				}
				if (this.DH)
				{
					this.YH(reader);
				}
			}
			while (this.NH(reader));
		}
	}
}
