/*
 * Maps each value of a set of enumerations to the fixed text that goes into XML, with one internal
 * static class per enumeration. Every class has the same pair of methods: Write puts the text
 * straight into an XmlWriter at its current position, and GetValue returns the same text as a
 * string for callers that place it themselves. The two methods in a class hold separate copies of
 * one table, so any change to one must be repeated in the other. A value not listed in a switch,
 * such as an integer cast to the enum type, throws ArgumentOutOfRangeException for the parameter
 * "value". The classes hold no fields, so their methods may be called in any order.
 */
namespace Rebex.Exchange
{
	/// <summary>
	/// RetentionType enumeration
	/// </summary>
	internal class RetentionTypeSerializer
	{
		/// <summary>
		/// XML writes the value for the specified enum.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, RetentionType value)
		{
			// Each case writes the member's own name through WriteValue, so Delete becomes the
			// text Delete and Archive becomes Archive. The caller must already have opened the
			// element or attribute that receives the text. The strings are literals, not
			// value.ToString(), so renaming an enum member does not change the XML text.
			switch (value)
			{
				case RetentionType.Delete:
					writer.WriteValue("Delete");
					break;
                case RetentionType.Archive:
                    writer.WriteValue("Archive");
                    break;
                default:
					// Reached for any value other than the two named members, for example an
					// integer cast to RetentionType. string.Format renders such a value as its
					// number, so if 7 is one of them the message reads Argument value '7' is out
					// of range of valid values. The throw happens before any call on writer, so
					// the output is left untouched.
					throw new System.ArgumentOutOfRangeException("value",
																 string.Format(
																	 "Argument value '{0}' is out of range of valid values.",
                                                                     value));
			}
		}

		/// <summary>
		/// Gets the XML value for the specified enum.
		/// </summary>
		public static string GetValue(RetentionType value)
		{
			// Returns the same text Write produces, for callers that need the string itself, for
			// example to build an attribute or compare it. Neither method reads the other's table,
			// so both must list the same members with the same spelling.
			switch (value)
			{
				case RetentionType.Delete:
					return "Delete";
				case RetentionType.Archive:
					return "Archive";
				default:
					// Same message and parameter name as in Write, so a caller sees the same
					// failure whichever method it uses.
					throw new System.ArgumentOutOfRangeException("value",
																 string.Format(
																	 "Argument value '{0}' is out of range of valid values.",
                                                                     value));
			}
		}
	}


	/// <summary>
	/// Translates the two sort directions into their XML text and rejects every other value of the
	/// type.
	/// </summary>
	internal class SortDirectionTypeSerializer
	{
		/// <summary>
		/// XML writes the value for the specified enum.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, SortDirectionType value)
		{
			// Descending writes exactly the text Descending and nothing else. WriteValue emits
			// only content, so the start and end tags around it belong to the caller and must be
			// written before and after this call.
			switch (value)
			{
				case SortDirectionType.Ascending:
					writer.WriteValue("Ascending");
					break;
				case SortDirectionType.Descending:
					writer.WriteValue("Descending");
					break;
				default:
					// Thrown before the writer is touched, so a failed call adds no partial text
					// to the document being built.
					throw new System.ArgumentOutOfRangeException("value",
																 string.Format(
																	 "Argument value '{0}' is out of range of valid values.",
									 value));
			}
		}

		/// <summary>
		/// Gets the XML value for the specified enum.
		/// </summary>
		public static string GetValue(SortDirectionType value)
		{
			// The same two-entry table as Write, returned instead of written; Ascending gives
			// Ascending.
			switch (value)
			{
				case SortDirectionType.Ascending:
					return "Ascending";
				case SortDirectionType.Descending:
					return "Descending";
				default:
					throw new System.ArgumentOutOfRangeException("value",
																 string.Format(
																	 "Argument value '{0}' is out of range of valid values.",
									 value));
			}
		}
	}


	/// <summary>
	/// Accepts only the Minimum and Maximum aggregates; both methods throw for anything else.
	/// </summary>
	internal class AggregateTypeSerializer
	{
		/// <summary>
		/// XML writes the value for the specified enum.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, AggregateType value)
		{
			// AggregateType.Maximum produces the text Maximum. The text is case-sensitive and
			// matches the member name letter for letter, so changing the case of a literal changes
			// what the receiver reads.
			switch (value)
			{
				case AggregateType.Minimum:
					writer.WriteValue("Minimum");
					break;
				case AggregateType.Maximum:
					writer.WriteValue("Maximum");
					break;
				default:
					// An undefined value is formatted as its number in the message, which makes it
					// easy to spot a bad cast in a log.
					throw new System.ArgumentOutOfRangeException("value",
																 string.Format(
																	 "Argument value '{0}' is out of range of valid values.",
                                                                     value));
			}
		}

		/// <summary>
		/// Gets the XML value for the specified enum.
		/// </summary>
		public static string GetValue(AggregateType value)
		{
			// Mirrors Write for callers that need the string; Minimum returns Minimum and Maximum
			// returns Maximum.
			switch (value)
			{
				case AggregateType.Minimum:
					return "Minimum";
				case AggregateType.Maximum:
					return "Maximum";
				default:
					throw new System.ArgumentOutOfRangeException("value",
																 string.Format(
																	 "Argument value '{0}' is out of range of valid values.",
                                                                     value));
			}
		}
	}


	/// <summary>
	/// Only ConversationTopic is mapped, so this pair works as a check that the value is that
	/// single member.
	/// </summary>
	internal class StandardGroupByTypeSerializer
	{
		/// <summary>
		/// XML writes the value for the specified enum.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, StandardGroupByType value)
		{
			// ConversationTopic is the only case; any other value, including an integer cast to
			// StandardGroupByType, goes to the default branch and throws without writing.
			switch (value)
			{
				case StandardGroupByType.ConversationTopic:
					writer.WriteValue("ConversationTopic");
					break;
				default:
					throw new System.ArgumentOutOfRangeException("value",
																 string.Format(
																	 "Argument value '{0}' is out of range of valid values.",
									 value));
			}
		}

		/// <summary>
		/// Gets the XML value for the specified enum.
		/// </summary>
		public static string GetValue(StandardGroupByType value)
		{
			// Returns ConversationTopic for the single accepted member, matching what Write emits.
			switch (value)
			{
				case StandardGroupByType.ConversationTopic:
					return "ConversationTopic";
				default:
					throw new System.ArgumentOutOfRangeException("value",
																 string.Format(
																	 "Argument value '{0}' is out of range of valid values.",
									 value));
			}
		}
	}


	/// <summary>
	/// Translates the two base points, Beginning and End, into their XML text.
	/// </summary>
	internal class IndexBasePointTypeSerializer
	{
		/// <summary>
		/// XML writes the value for the specified enum.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, IndexBasePointType value)
		{
			// Beginning writes Beginning and End writes End; the caller decides whether this text
			// is element content or an attribute value by what it opened on the writer beforehand.
			switch (value)
			{
				case IndexBasePointType.Beginning:
					writer.WriteValue("Beginning");
					break;
				case IndexBasePointType.End:
					writer.WriteValue("End");
					break;
				default:
					// Any value other than Beginning or End lands here and throws before any call
					// on writer.
					throw new System.ArgumentOutOfRangeException("value",
																 string.Format(
																	 "Argument value '{0}' is out of range of valid values.",
									 value));
			}
		}

		/// <summary>
		/// Gets the XML value for the specified enum.
		/// </summary>
		public static string GetValue(IndexBasePointType value)
		{
			// Same two entries as Write, so GetValue(IndexBasePointType.End) returns End.
			switch (value)
			{
				case IndexBasePointType.Beginning:
					return "Beginning";
				case IndexBasePointType.End:
					return "End";
				default:
					throw new System.ArgumentOutOfRangeException("value",
																 string.Format(
																	 "Argument value '{0}' is out of range of valid values.",
									 value));
			}
		}
	}


	/// <summary>
	/// Translates the three create actions into their XML text; no other value is accepted.
	/// </summary>
	internal class CreateActionTypeSerializer
	{
		/// <summary>
		/// XML writes the value for the specified enum.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, CreateActionType value)
		{
			// CreateNew, Update and UpdateOrCreate are each written under their own name.
			// UpdateOrCreate is a separate member with its own text, not a mix of the other two.
			switch (value)
			{
				case CreateActionType.CreateNew:
					writer.WriteValue("CreateNew");
					break;
				case CreateActionType.Update:
					writer.WriteValue("Update");
					break;
				case CreateActionType.UpdateOrCreate:
					writer.WriteValue("UpdateOrCreate");
					break;
				default:
					throw new System.ArgumentOutOfRangeException("value",
																 string.Format(
																	 "Argument value '{0}' is out of range of valid values.",
									 value));
			}
		}

		/// <summary>
		/// Gets the XML value for the specified enum.
		/// </summary>
		public static string GetValue(CreateActionType value)
		{
			// Returns the same three strings Write uses; a member added to the enum must be added
			// here and in Write, or both methods will throw for it.
			switch (value)
			{
				case CreateActionType.CreateNew:
					return "CreateNew";
				case CreateActionType.Update:
					return "Update";
				case CreateActionType.UpdateOrCreate:
					return "UpdateOrCreate";
				default:
					throw new System.ArgumentOutOfRangeException("value",
																 string.Format(
																	 "Argument value '{0}' is out of range of valid values.",
									 value));
			}
		}
	}


	/// <summary>
	/// Translates the three grouping choices Day, Month and Total into their XML text.
	/// </summary>
	internal class UMCDRGroupByTypeSerializer
	{
		/// <summary>
		/// XML writes the value for the specified enum.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, UMCDRGroupByType value)
		{
			// Each of the three members is written under its own name, for example Month becomes
			// the text Month.
			switch (value)
			{
				case UMCDRGroupByType.Day:
					writer.WriteValue("Day");
					break;
				case UMCDRGroupByType.Month:
					writer.WriteValue("Month");
					break;
				case UMCDRGroupByType.Total:
					writer.WriteValue("Total");
					break;
				default:
					throw new System.ArgumentOutOfRangeException("value",
																 string.Format(
																	 "Argument value '{0}' is out of range of valid values.",
									 value));
			}
		}

		/// <summary>
		/// Gets the XML value for the specified enum.
		/// </summary>
		public static string GetValue(UMCDRGroupByType value)
		{
			// Same mapping as Write, returned as a string.
			switch (value)
			{
				case UMCDRGroupByType.Day:
					return "Day";
				case UMCDRGroupByType.Month:
					return "Month";
				case UMCDRGroupByType.Total:
					return "Total";
				default:
					// Thrown for any value that is not one of the three members; the message shows
					// the value that came in.
					throw new System.ArgumentOutOfRangeException("value",
																 string.Format(
																	 "Argument value '{0}' is out of range of valid values.",
                                                                     value));
			}
		}
	}


	/// <summary>
	/// Translates the two filter choices into their XML text.
	/// </summary>
	internal class UMCDRFilterByTypeSerializer
	{
		/// <summary>
		/// XML writes the value for the specified enum.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, UMCDRFilterByType value)
		{
			// FilterByUser and FilterByDate are written with their full names, including the
			// FilterBy prefix, because the literals copy the member names exactly.
			switch (value)
			{
				case UMCDRFilterByType.FilterByUser:
					writer.WriteValue("FilterByUser");
					break;
				case UMCDRFilterByType.FilterByDate:
					writer.WriteValue("FilterByDate");
					break;
				default:
					throw new System.ArgumentOutOfRangeException("value",
																 string.Format(
																	 "Argument value '{0}' is out of range of valid values.",
                                                                     value));
			}
		}

		/// <summary>
		/// Gets the XML value for the specified enum.
		/// </summary>
		public static string GetValue(UMCDRFilterByType value)
		{
			// GetValue(UMCDRFilterByType.FilterByDate) returns FilterByDate, the same text Write
			// emits.
			switch (value)
			{
				case UMCDRFilterByType.FilterByUser:
					return "FilterByUser";
				case UMCDRFilterByType.FilterByDate:
					return "FilterByDate";
				default:
					throw new System.ArgumentOutOfRangeException("value",
																 string.Format(
																	 "Argument value '{0}' is out of range of valid values.",
                                                                     value));
			}
		}
	}


	/// <summary>
	/// Translates the nine photo sizes into their XML text; each text keeps the HR prefix and the
	/// lowercase x of the member name.
	/// </summary>
	internal class UserPhotoSizeTypeSerializer
	{
		/// <summary>
		/// XML writes the value for the specified enum.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, UserPhotoSizeType value)
		{
			// The nine cases cover sizes from HR48x48 up to HR648x648. HR240x240, for example,
			// writes the text HR240x240 unchanged, with no parsing of the numbers inside the name.
			switch (value)
			{
				case UserPhotoSizeType.HR48x48:
					writer.WriteValue("HR48x48");
					break;
				case UserPhotoSizeType.HR64x64:
					writer.WriteValue("HR64x64");
					break;
				case UserPhotoSizeType.HR96x96:
					writer.WriteValue("HR96x96");
					break;
				case UserPhotoSizeType.HR120x120:
					writer.WriteValue("HR120x120");
					break;
				case UserPhotoSizeType.HR240x240:
					writer.WriteValue("HR240x240");
					break;
				case UserPhotoSizeType.HR360x360:
					writer.WriteValue("HR360x360");
					break;
				case UserPhotoSizeType.HR432x432:
					writer.WriteValue("HR432x432");
					break;
				case UserPhotoSizeType.HR504x504:
					writer.WriteValue("HR504x504");
					break;
				case UserPhotoSizeType.HR648x648:
					writer.WriteValue("HR648x648");
					break;
				default:
					// A size with no case of its own throws here rather than being rounded to a
					// nearby listed size.
					throw new System.ArgumentOutOfRangeException("value",
																 string.Format(
																	 "Argument value '{0}' is out of range of valid values.",
                                                                     value));
			}
		}

		/// <summary>
		/// Gets the XML value for the specified enum.
		/// </summary>
		public static string GetValue(UserPhotoSizeType value)
		{
			// Returns the same text as Write for each of the nine sizes. Keeping the case order
			// the same as in Write makes it easier to check that the two tables match.
			switch (value)
			{
				case UserPhotoSizeType.HR48x48:
					return "HR48x48";
				case UserPhotoSizeType.HR64x64:
					return "HR64x64";
				case UserPhotoSizeType.HR96x96:
					return "HR96x96";
				case UserPhotoSizeType.HR120x120:
					return "HR120x120";
				case UserPhotoSizeType.HR240x240:
					return "HR240x240";
				case UserPhotoSizeType.HR360x360:
					return "HR360x360";
				case UserPhotoSizeType.HR432x432:
					return "HR432x432";
				case UserPhotoSizeType.HR504x504:
					return "HR504x504";
				case UserPhotoSizeType.HR648x648:
					return "HR648x648";
				default:
					throw new System.ArgumentOutOfRangeException("value",
																 string.Format(
																	 "Argument value '{0}' is out of range of valid values.",
                                                                     value));
			}
		}
	}


	/// <summary>
	/// Translates the four disable reasons into their XML text.
	/// </summary>
	internal class DisableReasonTypeSerializer
	{
		/// <summary>
		/// XML writes the value for the specified enum.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, DisableReasonType value)
		{
			// NoReason is a real member with its own text and is written like the others, not
			// skipped. OWAClientPerformance keeps its capital OWA as spelled in the member name.
			switch (value)
			{
				case DisableReasonType.NoReason:
					writer.WriteValue("NoReason");
					break;
				case DisableReasonType.OutlookClientPerformance:
					writer.WriteValue("OutlookClientPerformance");
					break;
				case DisableReasonType.OWAClientPerformance:
					writer.WriteValue("OWAClientPerformance");
					break;
				case DisableReasonType.MobileClientPerformance:
					writer.WriteValue("MobileClientPerformance");
					break;
				default:
					// Any value outside the four members throws before anything is written.
					throw new System.ArgumentOutOfRangeException("value",
																 string.Format(
																	 "Argument value '{0}' is out of range of valid values.",
									 value));
			}
		}

		/// <summary>
		/// Gets the XML value for the specified enum.
		/// </summary>
		public static string GetValue(DisableReasonType value)
		{
			// Same four entries as Write; GetValue(DisableReasonType.NoReason) returns NoReason.
			switch (value)
			{
				case DisableReasonType.NoReason:
					return "NoReason";
				case DisableReasonType.OutlookClientPerformance:
					return "OutlookClientPerformance";
				case DisableReasonType.OWAClientPerformance:
					return "OWAClientPerformance";
				case DisableReasonType.MobileClientPerformance:
					return "MobileClientPerformance";
				default:
					throw new System.ArgumentOutOfRangeException("value",
																 string.Format(
																	 "Argument value '{0}' is out of range of valid values.",
									 value));
			}
		}
	}


	/// <summary>
	/// Translates the four conversation node orders, tree or date each in ascending or descending
	/// direction, into their XML text.
	/// </summary>
	internal class ConversationNodeSortOrderSerializer
	{
		/// <summary>
		/// XML writes the value for the specified enum.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, ConversationNodeSortOrder value)
		{
			// Each member keeps both parts of its name in the text, for example
			// DateOrderDescending writes DateOrderDescending, so order kind and direction travel
			// as a single token.
			switch (value)
			{
				case ConversationNodeSortOrder.TreeOrderAscending:
					writer.WriteValue("TreeOrderAscending");
					break;
				case ConversationNodeSortOrder.TreeOrderDescending:
					writer.WriteValue("TreeOrderDescending");
					break;
				case ConversationNodeSortOrder.DateOrderAscending:
					writer.WriteValue("DateOrderAscending");
					break;
				case ConversationNodeSortOrder.DateOrderDescending:
					writer.WriteValue("DateOrderDescending");
					break;
				default:
					throw new System.ArgumentOutOfRangeException("value",
																 string.Format(
																	 "Argument value '{0}' is out of range of valid values.",
									 value));
			}
		}

		/// <summary>
		/// Gets the XML value for the specified enum.
		/// </summary>
		public static string GetValue(ConversationNodeSortOrder value)
		{
			// Returns the same four strings Write uses.
			switch (value)
			{
				case ConversationNodeSortOrder.TreeOrderAscending:
					return "TreeOrderAscending";
				case ConversationNodeSortOrder.TreeOrderDescending:
					return "TreeOrderDescending";
				case ConversationNodeSortOrder.DateOrderAscending:
					return "DateOrderAscending";
				case ConversationNodeSortOrder.DateOrderDescending:
					return "DateOrderDescending";
				default:
					throw new System.ArgumentOutOfRangeException("value",
																 string.Format(
																	 "Argument value '{0}' is out of range of valid values.",
									 value));
			}
		}
	}


	/// <summary>
	/// Translates the two page directions, Previous and Next, into their XML text.
	/// </summary>
	internal class SearchPageDirectionTypeSerializer
	{
		/// <summary>
		/// XML writes the value for the specified enum.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, SearchPageDirectionType value)
		{
			// Previous writes Previous and Next writes Next; anything else throws without output.
			switch (value)
			{
				case SearchPageDirectionType.Previous:
					writer.WriteValue("Previous");
					break;
				case SearchPageDirectionType.Next:
					writer.WriteValue("Next");
					break;
				default:
					throw new System.ArgumentOutOfRangeException("value",
																 string.Format(
																	 "Argument value '{0}' is out of range of valid values.",
									 value));
			}
		}

		/// <summary>
		/// Gets the XML value for the specified enum.
		/// </summary>
		public static string GetValue(SearchPageDirectionType value)
		{
			// Same two entries as Write, returned as a string.
			switch (value)
			{
				case SearchPageDirectionType.Previous:
					return "Previous";
				case SearchPageDirectionType.Next:
					return "Next";
				default:
					throw new System.ArgumentOutOfRangeException("value",
																 string.Format(
																	 "Argument value '{0}' is out of range of valid values.",
									 value));
			}
		}
	}


	/// <summary>
	/// Translates the three hold actions into their XML text.
	/// </summary>
	internal class HoldActionTypeSerializer
	{
		/// <summary>
		/// XML writes the value for the specified enum.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, HoldActionType value)
		{
			// Create, Update and Remove are written under their own names. Update is also the text
			// CreateActionTypeSerializer writes, so the text alone does not show which enum it
			// came from.
			switch (value)
			{
				case HoldActionType.Create:
					writer.WriteValue("Create");
					break;
				case HoldActionType.Update:
					writer.WriteValue("Update");
					break;
				case HoldActionType.Remove:
					writer.WriteValue("Remove");
					break;
				default:
					throw new System.ArgumentOutOfRangeException("value",
																 string.Format(
																	 "Argument value '{0}' is out of range of valid values.",
									 value));
			}
		}

		/// <summary>
		/// Gets the XML value for the specified enum.
		/// </summary>
		public static string GetValue(HoldActionType value)
		{
			// Returns the same three strings Write uses.
			switch (value)
			{
				case HoldActionType.Create:
					return "Create";
				case HoldActionType.Update:
					return "Update";
				case HoldActionType.Remove:
					return "Remove";
				default:
					throw new System.ArgumentOutOfRangeException("value",
																 string.Format(
																	 "Argument value '{0}' is out of range of valid values.",
									 value));
			}
		}
	}


	/// <summary>
	/// Translates the twelve item kinds into their XML text, one literal per member.
	/// </summary>
	internal class SearchItemKindTypeSerializer
	{
		/// <summary>
		/// XML writes the value for the specified enum.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, SearchItemKindType value)
		{
			// The literals copy the member spelling exactly, including Im and Rssfeeds with only a
			// leading capital. Email writes Email, and a case change in any literal changes the
			// text sent.
			switch (value)
			{
				case SearchItemKindType.Email:
					writer.WriteValue("Email");
					break;
				case SearchItemKindType.Meetings:
					writer.WriteValue("Meetings");
					break;
				case SearchItemKindType.Tasks:
					writer.WriteValue("Tasks");
					break;
				case SearchItemKindType.Notes:
					writer.WriteValue("Notes");
					break;
				case SearchItemKindType.Docs:
					writer.WriteValue("Docs");
					break;
				case SearchItemKindType.Journals:
					writer.WriteValue("Journals");
					break;
				case SearchItemKindType.Contacts:
					writer.WriteValue("Contacts");
					break;
				case SearchItemKindType.Im:
					writer.WriteValue("Im");
					break;
				case SearchItemKindType.Voicemail:
					writer.WriteValue("Voicemail");
					break;
				case SearchItemKindType.Faxes:
					writer.WriteValue("Faxes");
					break;
				case SearchItemKindType.Posts:
					writer.WriteValue("Posts");
					break;
				case SearchItemKindType.Rssfeeds:
					writer.WriteValue("Rssfeeds");
					break;
				default:
					// A kind with no case of its own throws here; combined or unlisted values are
					// not split into several names.
					throw new System.ArgumentOutOfRangeException("value",
																 string.Format(
																	 "Argument value '{0}' is out of range of valid values.",
									 value));
			}
		}

		/// <summary>
		/// Gets the XML value for the specified enum.
		/// </summary>
		public static string GetValue(SearchItemKindType value)
		{
			// Returns the same twelve strings as Write, in the same order, so the two tables can
			// be compared line by line.
			switch (value)
			{
				case SearchItemKindType.Email:
					return "Email";
				case SearchItemKindType.Meetings:
					return "Meetings";
				case SearchItemKindType.Tasks:
					return "Tasks";
				case SearchItemKindType.Notes:
					return "Notes";
				case SearchItemKindType.Docs:
					return "Docs";
				case SearchItemKindType.Journals:
					return "Journals";
				case SearchItemKindType.Contacts:
					return "Contacts";
				case SearchItemKindType.Im:
					return "Im";
				case SearchItemKindType.Voicemail:
					return "Voicemail";
				case SearchItemKindType.Faxes:
					return "Faxes";
				case SearchItemKindType.Posts:
					return "Posts";
				case SearchItemKindType.Rssfeeds:
					return "Rssfeeds";
				default:
					throw new System.ArgumentOutOfRangeException("value",
																 string.Format(
																	 "Argument value '{0}' is out of range of valid values.",
                                                                     value));
			}
		}
	}


	/// <summary>
	/// Translates the two report templates, Summary and RecipientPath, into their XML text.
	/// </summary>
	internal class MessageTrackingReportTemplateTypeSerializer
	{
		/// <summary>
		/// XML writes the value for the specified enum.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, MessageTrackingReportTemplateType value)
		{
			// Summary writes Summary and RecipientPath writes RecipientPath; any other value
			// throws before the writer is used.
			switch (value)
			{
				case MessageTrackingReportTemplateType.Summary:
					writer.WriteValue("Summary");
					break;
				case MessageTrackingReportTemplateType.RecipientPath:
					writer.WriteValue("RecipientPath");
					break;
				default:
					throw new System.ArgumentOutOfRangeException("value",
																 string.Format(
																	 "Argument value '{0}' is out of range of valid values.",
                                                                     value));
			}
		}

		/// <summary>
		/// Gets the XML value for the specified enum.
		/// </summary>
		public static string GetValue(MessageTrackingReportTemplateType value)
		{
			// Same mapping as Write, returned as a string.
			switch (value)
			{
				case MessageTrackingReportTemplateType.Summary:
					return "Summary";
				case MessageTrackingReportTemplateType.RecipientPath:
					return "RecipientPath";
				default:
					throw new System.ArgumentOutOfRangeException("value",
																 string.Format(
																	 "Argument value '{0}' is out of range of valid values.",
                                                                     value));
			}
		}
	}


	/// <summary>
	/// Translates the four configuration kinds into their XML text.
	/// </summary>
	internal class ServiceConfigurationTypeSerializer
	{
		/// <summary>
		/// XML writes the value for the specified enum.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, ServiceConfigurationType value)
		{
			// Each member is written under its full name, for example
			// UnifiedMessagingConfiguration becomes UnifiedMessagingConfiguration, so long names
			// are not shortened.
			switch (value)
			{
				case ServiceConfigurationType.MailTips:
					writer.WriteValue("MailTips");
					break;
				case ServiceConfigurationType.UnifiedMessagingConfiguration:
					writer.WriteValue("UnifiedMessagingConfiguration");
					break;
				case ServiceConfigurationType.ProtectionRules:
					writer.WriteValue("ProtectionRules");
					break;
				case ServiceConfigurationType.PolicyNudges:
					writer.WriteValue("PolicyNudges");
					break;
				default:
					throw new System.ArgumentOutOfRangeException("value",
																 string.Format(
																	 "Argument value '{0}' is out of range of valid values.",
                                                                     value));
			}
		}

		/// <summary>
		/// Gets the XML value for the specified enum.
		/// </summary>
		public static string GetValue(ServiceConfigurationType value)
		{
			// Returns the same four strings Write uses; the two tables must be kept in step by
			// hand.
			switch (value)
			{
				case ServiceConfigurationType.MailTips:
					return "MailTips";
				case ServiceConfigurationType.UnifiedMessagingConfiguration:
					return "UnifiedMessagingConfiguration";
				case ServiceConfigurationType.ProtectionRules:
					return "ProtectionRules";
				case ServiceConfigurationType.PolicyNudges:
					return "PolicyNudges";
				default:
					throw new System.ArgumentOutOfRangeException("value",
																 string.Format(
																	 "Argument value '{0}' is out of range of valid values.",
                                                                     value));
			}
		}
	}


	/// <summary>
	/// Translates the three reminder selections All, Current and Old into their XML text.
	/// </summary>
	internal class GetRemindersTypeReminderTypeSerializer
	{
		/// <summary>
		/// XML writes the value for the specified enum.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, GetRemindersTypeReminderType value)
		{
			// All is its own member with the text All; it is not built by combining Current and
			// Old.
			switch (value)
			{
				case GetRemindersTypeReminderType.All:
					writer.WriteValue("All");
					break;
				case GetRemindersTypeReminderType.Current:
					writer.WriteValue("Current");
					break;
				case GetRemindersTypeReminderType.Old:
					writer.WriteValue("Old");
					break;
				default:
					throw new System.ArgumentOutOfRangeException("value",
																 string.Format(
																	 "Argument value '{0}' is out of range of valid values.",
                                                                     value));
			}
		}

		/// <summary>
		/// Gets the XML value for the specified enum.
		/// </summary>
		public static string GetValue(GetRemindersTypeReminderType value)
		{
			// GetValue(GetRemindersTypeReminderType.Old) returns Old, the same text Write emits.
			switch (value)
			{
				case GetRemindersTypeReminderType.All:
					return "All";
				case GetRemindersTypeReminderType.Current:
					return "Current";
				case GetRemindersTypeReminderType.Old:
					return "Old";
				default:
					throw new System.ArgumentOutOfRangeException("value",
																 string.Format(
																	 "Argument value '{0}' is out of range of valid values.",
                                                                     value));
			}
		}
	}


	/// <summary>
	/// Translates the four lifecycle states into their XML text.
	/// </summary>
	internal class TeamMailboxLifecycleStateTypeSerializer
	{
		/// <summary>
		/// XML writes the value for the specified enum.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, TeamMailboxLifecycleStateType value)
		{
			// Active, Closed, Unlinked and PendingDelete are written under their own names, so
			// PendingDelete is a single token with no space in it.
			switch (value)
			{
				case TeamMailboxLifecycleStateType.Active:
					writer.WriteValue("Active");
					break;
				case TeamMailboxLifecycleStateType.Closed:
					writer.WriteValue("Closed");
					break;
				case TeamMailboxLifecycleStateType.Unlinked:
					writer.WriteValue("Unlinked");
					break;
				case TeamMailboxLifecycleStateType.PendingDelete:
					writer.WriteValue("PendingDelete");
					break;
				default:
					throw new System.ArgumentOutOfRangeException("value",
																 string.Format(
																	 "Argument value '{0}' is out of range of valid values.",
                                                                     value));
			}
		}

		/// <summary>
		/// Gets the XML value for the specified enum.
		/// </summary>
		public static string GetValue(TeamMailboxLifecycleStateType value)
		{
			// Same four entries as Write, returned as a string.
			switch (value)
			{
				case TeamMailboxLifecycleStateType.Active:
					return "Active";
				case TeamMailboxLifecycleStateType.Closed:
					return "Closed";
				case TeamMailboxLifecycleStateType.Unlinked:
					return "Unlinked";
				case TeamMailboxLifecycleStateType.PendingDelete:
					return "PendingDelete";
				default:
					throw new System.ArgumentOutOfRangeException("value",
																 string.Format(
																	 "Argument value '{0}' is out of range of valid values.",
                                                                     value));
			}
		}
	}


	/// <summary>
	/// Translates the five property selections into their XML text.
	/// </summary>
	internal class UserConfigurationPropertyTypeSerializer
	{
		/// <summary>
		/// XML writes the value for the specified enum.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, UserConfigurationPropertyType value)
		{
			// All, Id, Dictionary, XmlData and BinaryData each have a case of their own. All is a
			// separate member with its own text, not a combination built from the other four.
			switch (value)
			{
				case UserConfigurationPropertyType.All:
					writer.WriteValue("All");
					break;
				case UserConfigurationPropertyType.Id:
					writer.WriteValue("Id");
					break;
				case UserConfigurationPropertyType.Dictionary:
					writer.WriteValue("Dictionary");
					break;
				case UserConfigurationPropertyType.XmlData:
					writer.WriteValue("XmlData");
					break;
				case UserConfigurationPropertyType.BinaryData:
					writer.WriteValue("BinaryData");
					break;
				default:
					throw new System.ArgumentOutOfRangeException("value",
																 string.Format(
																	 "Argument value '{0}' is out of range of valid values.",
                                                                     value));
			}
		}

		/// <summary>
		/// Gets the XML value for the specified enum.
		/// </summary>
		public static string GetValue(UserConfigurationPropertyType value)
		{
			// Returns the same five strings Write uses; a value outside them throws with the usual
			// message.
			switch (value)
			{
				case UserConfigurationPropertyType.All:
					return "All";
				case UserConfigurationPropertyType.Id:
					return "Id";
				case UserConfigurationPropertyType.Dictionary:
					return "Dictionary";
				case UserConfigurationPropertyType.XmlData:
					return "XmlData";
				case UserConfigurationPropertyType.BinaryData:
					return "BinaryData";
				default:
					throw new System.ArgumentOutOfRangeException("value",
																 string.Format(
																	 "Argument value '{0}' is out of range of valid values.",
                                                                     value));
			}
		}
	}


	/// <summary>
	/// Translates the two shared data kinds, Calendar and Contacts, into their XML text.
	/// </summary>
	internal class SharingDataTypeSerializer
	{
		/// <summary>
		/// XML writes the value for the specified enum.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, SharingDataType value)
		{
			// Contacts is also written by SearchItemKindTypeSerializer and
			// ResolveNamesSearchScopeTypeSerializer, so the text alone does not tell which enum
			// produced it; the surrounding element supplies that context.
			switch (value)
			{
				case SharingDataType.Calendar:
					writer.WriteValue("Calendar");
					break;
				case SharingDataType.Contacts:
					writer.WriteValue("Contacts");
					break;
				default:
					throw new System.ArgumentOutOfRangeException("value",
																 string.Format(
																	 "Argument value '{0}' is out of range of valid values.",
                                                                     value));
			}
		}

		/// <summary>
		/// Gets the XML value for the specified enum.
		/// </summary>
		public static string GetValue(SharingDataType value)
		{
			// Same two entries as Write, returned as a string.
			switch (value)
			{
				case SharingDataType.Calendar:
					return "Calendar";
				case SharingDataType.Contacts:
					return "Contacts";
				default:
					throw new System.ArgumentOutOfRangeException("value",
																 string.Format(
																	 "Argument value '{0}' is out of range of valid values.",
                                                                     value));
			}
		}
	}


	/// <summary>
	/// Translates the two sync scopes into their XML text.
	/// </summary>
	internal class SyncFolderItemsScopeTypeSerializer
	{
		/// <summary>
		/// XML writes the value for the specified enum.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, SyncFolderItemsScopeType value)
		{
			// NormalItems and NormalAndAssociatedItems are written under their full names, so the
			// broader scope is its own token rather than two values.
			switch (value)
			{
				case SyncFolderItemsScopeType.NormalItems:
					writer.WriteValue("NormalItems");
					break;
				case SyncFolderItemsScopeType.NormalAndAssociatedItems:
					writer.WriteValue("NormalAndAssociatedItems");
					break;
				default:
					throw new System.ArgumentOutOfRangeException("value",
																 string.Format(
																	 "Argument value '{0}' is out of range of valid values.",
                                                                     value));
			}
		}

		/// <summary>
		/// Gets the XML value for the specified enum.
		/// </summary>
		public static string GetValue(SyncFolderItemsScopeType value)
		{
			// Returns the same two strings Write uses.
			switch (value)
			{
				case SyncFolderItemsScopeType.NormalItems:
					return "NormalItems";
				case SyncFolderItemsScopeType.NormalAndAssociatedItems:
					return "NormalAndAssociatedItems";
				default:
					throw new System.ArgumentOutOfRangeException("value",
																 string.Format(
																	 "Argument value '{0}' is out of range of valid values.",
                                                                     value));
			}
		}
	}


	/// <summary>
	/// Translates the four name-resolution scopes into their XML text.
	/// </summary>
	internal class ResolveNamesSearchScopeTypeSerializer
	{
		/// <summary>
		/// XML writes the value for the specified enum.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, ResolveNamesSearchScopeType value)
		{
			// The order of the words inside each name is part of the text: ActiveDirectoryContacts
			// and ContactsActiveDirectory are different members and write different strings.
			switch (value)
			{
				case ResolveNamesSearchScopeType.ActiveDirectory:
					writer.WriteValue("ActiveDirectory");
					break;
				case ResolveNamesSearchScopeType.ActiveDirectoryContacts:
					writer.WriteValue("ActiveDirectoryContacts");
					break;
				case ResolveNamesSearchScopeType.Contacts:
					writer.WriteValue("Contacts");
					break;
				case ResolveNamesSearchScopeType.ContactsActiveDirectory:
					writer.WriteValue("ContactsActiveDirectory");
					break;
				default:
					throw new System.ArgumentOutOfRangeException("value",
																 string.Format(
																	 "Argument value '{0}' is out of range of valid values.",
                                                                     value));
			}
		}

		/// <summary>
		/// Gets the XML value for the specified enum.
		/// </summary>
		public static string GetValue(ResolveNamesSearchScopeType value)
		{
			// Same four entries as Write, with the same word order in each literal.
			switch (value)
			{
				case ResolveNamesSearchScopeType.ActiveDirectory:
					return "ActiveDirectory";
				case ResolveNamesSearchScopeType.ActiveDirectoryContacts:
					return "ActiveDirectoryContacts";
				case ResolveNamesSearchScopeType.Contacts:
					return "Contacts";
				case ResolveNamesSearchScopeType.ContactsActiveDirectory:
					return "ContactsActiveDirectory";
				default:
					throw new System.ArgumentOutOfRangeException("value",
																 string.Format(
																	 "Argument value '{0}' is out of range of valid values.",
                                                                     value));
			}
		}
	}


	/// <summary>
	/// Translates the two conversation traversal kinds, Shallow and Deep, into their XML text.
	/// </summary>
	internal class ConversationQueryTraversalTypeSerializer
	{
		/// <summary>
		/// XML writes the value for the specified enum.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, ConversationQueryTraversalType value)
		{
			// Shallow writes Shallow and Deep writes Deep. ItemQueryTraversalTypeSerializer also
			// writes Shallow, but from a different enum type, so the two serializers are not
			// interchangeable.
			switch (value)
			{
				case ConversationQueryTraversalType.Shallow:
					writer.WriteValue("Shallow");
					break;
				case ConversationQueryTraversalType.Deep:
					writer.WriteValue("Deep");
					break;
				default:
					throw new System.ArgumentOutOfRangeException("value",
																 string.Format(
																	 "Argument value '{0}' is out of range of valid values.",
                                                                     value));
			}
		}

		/// <summary>
		/// Gets the XML value for the specified enum.
		/// </summary>
		public static string GetValue(ConversationQueryTraversalType value)
		{
			// Returns the same two strings Write uses.
			switch (value)
			{
				case ConversationQueryTraversalType.Shallow:
					return "Shallow";
				case ConversationQueryTraversalType.Deep:
					return "Deep";
				default:
					throw new System.ArgumentOutOfRangeException("value",
																 string.Format(
																	 "Argument value '{0}' is out of range of valid values.",
                                                                     value));
			}
		}
	}


	/// <summary>
	/// Translates the ten view filters into their XML text.
	/// </summary>
	internal class ViewFilterTypeSerializer
	{
		/// <summary>
		/// XML writes the value for the specified enum.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, ViewFilterType value)
		{
			// Each of the ten members writes its own name, for example ToOrCcMe writes ToOrCcMe.
			// NoClutter and Clutter are separate members with separate text.
			switch (value)
			{
				case ViewFilterType.All:
					writer.WriteValue("All");
					break;
				case ViewFilterType.Flagged:
					writer.WriteValue("Flagged");
					break;
				case ViewFilterType.HasAttachment:
					writer.WriteValue("HasAttachment");
					break;
				case ViewFilterType.ToOrCcMe:
					writer.WriteValue("ToOrCcMe");
					break;
				case ViewFilterType.Unread:
					writer.WriteValue("Unread");
					break;
				case ViewFilterType.TaskActive:
					writer.WriteValue("TaskActive");
					break;
				case ViewFilterType.TaskOverdue:
					writer.WriteValue("TaskOverdue");
					break;
				case ViewFilterType.TaskCompleted:
					writer.WriteValue("TaskCompleted");
					break;
				case ViewFilterType.NoClutter:
					writer.WriteValue("NoClutter");
					break;
				case ViewFilterType.Clutter:
					writer.WriteValue("Clutter");
					break;
				default:
					// A filter with no case of its own, or a combination of several, throws here
					// instead of writing several names.
					throw new System.ArgumentOutOfRangeException("value",
																 string.Format(
																	 "Argument value '{0}' is out of range of valid values.",
									 value));
			}
		}

		/// <summary>
		/// Gets the XML value for the specified enum.
		/// </summary>
		public static string GetValue(ViewFilterType value)
		{
			// Returns the same ten strings as Write, in the same order.
			switch (value)
			{
				case ViewFilterType.All:
					return "All";
				case ViewFilterType.Flagged:
					return "Flagged";
				case ViewFilterType.HasAttachment:
					return "HasAttachment";
				case ViewFilterType.ToOrCcMe:
					return "ToOrCcMe";
				case ViewFilterType.Unread:
					return "Unread";
				case ViewFilterType.TaskActive:
					return "TaskActive";
				case ViewFilterType.TaskOverdue:
					return "TaskOverdue";
				case ViewFilterType.TaskCompleted:
					return "TaskCompleted";
				case ViewFilterType.NoClutter:
					return "NoClutter";
				case ViewFilterType.Clutter:
					return "Clutter";
				default:
					throw new System.ArgumentOutOfRangeException("value",
																 string.Format(
																	 "Argument value '{0}' is out of range of valid values.",
                                                                     value));
			}
		}
	}


	/// <summary>
	/// Translates the three item traversal kinds into their XML text.
	/// </summary>
	internal class ItemQueryTraversalTypeSerializer
	{
		/// <summary>
		/// XML writes the value for the specified enum.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, ItemQueryTraversalType value)
		{
			// Shallow, SoftDeleted and Associated each write their own name; a value outside these
			// three throws without output.
			switch (value)
			{
				case ItemQueryTraversalType.Shallow:
					writer.WriteValue("Shallow");
					break;
				case ItemQueryTraversalType.SoftDeleted:
					writer.WriteValue("SoftDeleted");
					break;
				case ItemQueryTraversalType.Associated:
					writer.WriteValue("Associated");
					break;
				default:
					throw new System.ArgumentOutOfRangeException("value",
																 string.Format(
																	 "Argument value '{0}' is out of range of valid values.",
                                                                     value));
			}
		}

		/// <summary>
		/// Gets the XML value for the specified enum.
		/// </summary>
		public static string GetValue(ItemQueryTraversalType value)
		{
			// Same three entries as Write, returned as a string.
			switch (value)
			{
				case ItemQueryTraversalType.Shallow:
					return "Shallow";
				case ItemQueryTraversalType.SoftDeleted:
					return "SoftDeleted";
				case ItemQueryTraversalType.Associated:
					return "Associated";
				default:
					throw new System.ArgumentOutOfRangeException("value",
																 string.Format(
																	 "Argument value '{0}' is out of range of valid values.",
                                                                     value));
			}
		}
	}


	/// <summary>
	/// Translates the three send choices used when calendar items are created or deleted into their
	/// XML text.
	/// </summary>
	internal class CalendarItemCreateOrDeleteOperationTypeSerializer
	{
		/// <summary>
		/// XML writes the value for the specified enum.
		/// </summary>
		public static void Write(System.Xml.XmlWriter writer, CalendarItemCreateOrDeleteOperationType value)
		{
			// SendToNone, SendOnlyToAll and SendToAllAndSaveCopy are written under their full
			// names; the save-copy choice is its own member, not a flag added to SendOnlyToAll.
			switch (value)
			{
				case CalendarItemCreateOrDeleteOperationType.SendToNone:
					writer.WriteValue("SendToNone");
					break;
				case CalendarItemCreateOrDeleteOperationType.SendOnlyToAll:
					writer.WriteValue("SendOnlyToAll");
					break;
				case CalendarItemCreateOrDeleteOperationType.SendToAllAndSaveCopy:
					writer.WriteValue("SendToAllAndSaveCopy");
					break;
				default:
					throw new System.ArgumentOutOfRangeException("value",
																 string.Format(
																	 "Argument value '{0}' is out of range of valid values.",
									 value));
			}
		}

		/// <summary>
		/// Gets the XML value for the specified enum.
		/// </summary>
		public static string GetValue(CalendarItemCreateOrDeleteOperationType value)
		{
			// Returns the same three strings Write uses; an unlisted value throws with the value
			// shown in the message.
			switch (value)
			{
				case CalendarItemCreateOrDeleteOperationType.SendToNone:
					return "SendToNone";
				case CalendarItemCreateOrDeleteOperationType.SendOnlyToAll:
					return "SendOnlyToAll";
				case CalendarItemCreateOrDeleteOperationType.SendToAllAndSaveCopy:
					return "SendToAllAndSaveCopy";
				default:
					throw new System.ArgumentOutOfRangeException("value",
																 string.Format(
																	 "Argument value '{0}' is out of range of valid values.",
                                                                     value));
			}
		}
	}
}
