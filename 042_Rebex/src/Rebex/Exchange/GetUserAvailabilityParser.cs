using System;
using System.Collections.Generic;
using System.Xml;

namespace Rebex.Exchange
{
	#region AttendeeConflictData Parser

	/// <summary>
	/// Parses common part of attendee conflict data.
	/// </summary>
	internal class Response_AttendeeConflictData
		:
		MO
	{
		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="Response_AttendeeConflictData">Response_AttendeeConflictData</see> class.
		/// </summary>
		/// <param name="namespaceUri">Message namespace URI.</param>
		public Response_AttendeeConflictData(string namespaceUri)
			:
			base(namespaceUri)
		{
		}

		/// <summary>
		/// Gets an instance of the
		/// <see cref="Response_AttendeeConflictData">Response_AttendeeConflictData</see>
		/// class.
		/// </summary>
		/// <param name="namespaceUri">Message namespace URI.</param>
		/// <returns>
		/// New or existing instance of the
		/// <see cref="Response_AttendeeConflictData">Response_AttendeeConflictData</see>
		/// class taken from the pool.
		/// </returns>
		public static Response_AttendeeConflictData Get(string namespaceUri)
		{
			Response_AttendeeConflictData result = FO.B<Response_AttendeeConflictData>(namespaceUri);

			if (result == null)
			{
				result = new Response_AttendeeConflictData(namespaceUri);
				FO.N(result);
			}
			return result;
		}

		/// <summary>
		/// Parses attendee conflict data.
		/// </summary>
		/// <param name="reader">XML reader.</param>
		/// <param name="data">Data.</param>
		public void JB(XmlReader reader, EZT data)
		{
			// Get embedded reader.
			if (this.LB(reader))
			{
				// This base parser reads no fields itself; it only walks past the nodes it is
				// given.
				this.GB(reader);
			}

			// The loop fills nothing in the data object, so the common conflict fields are left as
			// they were.
			do
			{
				// Go to next element.
				if (this.YB)
				{
					this.GB(reader);
				}
			}
				// Will go to next element but returns false if no element is found.
			while (this.FB(reader));
		}
	}

	/// <summary>
	/// Parses <c>GroupAttendeeConflictData</c> element.
	/// </summary>
	internal class Response_GroupAttendeeConflictData
		:
		ResponseParser<TZT>
	{
		private Response_AttendeeConflictData conflictDataParser;

		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="Response_GroupAttendeeConflictData">Response_GroupAttendeeConflictData</see> class.
		/// </summary>
		/// <param name="namespaceUri">Message namespace URI.</param>
		public Response_GroupAttendeeConflictData(string namespaceUri)
			:
			base(namespaceUri)
		{
			// The conflict parser is fetched once and shared for elements the group parser does
			// not know.
			this.conflictDataParser = Response_AttendeeConflictData.Get(null);
		}

		/// <summary>
		/// Gets an instance of the
		/// <see cref="Response_GroupAttendeeConflictData">Response_GroupAttendeeConflictData</see>
		/// class.
		/// </summary>
		/// <param name="namespaceUri">Message namespace URI.</param>
		/// <returns>
		/// New or existing instance of the
		/// <see cref="Response_GroupAttendeeConflictData">Response_GroupAttendeeConflictData</see>
		/// class taken from the pool.
		/// </returns>
		public static Response_GroupAttendeeConflictData Get(string namespaceUri)
		{
			Response_GroupAttendeeConflictData result = FO.B<Response_GroupAttendeeConflictData>(namespaceUri);

			if (result == null)
			{
				result = new Response_GroupAttendeeConflictData(namespaceUri);
				FO.N(result);
			}
			return result;
		}

		/// <summary>
		/// Parses <c>GroupAttendeeConflictData</c> element.
		/// </summary>
		/// <param name="reader">XML reader.</param>
		/// <param name="data">Data.</param>
		public override void JB(XmlReader reader, TZT data)
		{
			// Get embedded reader.
			if (this.LB(reader))
			{
				this.GB(reader);
			}

			do
			{
				// Only elements and attributes have values.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// Retrieves local name of current node
					switch (reader.LocalName)
					{
						case "NumberOfMembers":
							// Each count is parsed only from a non-empty element; Convert.ToInt32
							// throws on non-numeric text and on values outside the Int32 range.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								data.D = Convert.ToInt32(value);
							}
							break;

						case "NumberOfMembersAvailable":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								data.J = Convert.ToInt32(value);
							}
							break;

						case "NumberOfMembersWithConflict":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								data.L = Convert.ToInt32(value);
							}
							break;

						case "NumberOfMembersWithNoData":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								data.C = Convert.ToInt32(value);
							}
							break;

						default:
							// Elements other than the four counts are passed to the common
							// conflict parser.
							this.conflictDataParser.JB(reader, data);
							break;
					}
				}

				// Go to next element.
				if (this.YB)
				{
					this.GB(reader);
				}
			}
				// Will go to next element but returns false if no element is found.
			while (this.FB(reader));
		}
	}

	/// <summary>
	/// Parses <c>IndividualAttendeeConflictData</c> element.
	/// </summary>
	internal class Response_IndividualAttendeeConflictData
		:
		ResponseParser<WZT>
	{
		private Response_AttendeeConflictData conflictDataParser;

		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="Response_IndividualAttendeeConflictData">Response_IndividualAttendeeConflictData</see> class.
		/// </summary>
		/// <param name="namespaceUri">Message namespace URI.</param>
		public Response_IndividualAttendeeConflictData(string namespaceUri)
			:
			base(namespaceUri)
		{
			// The common conflict parser is taken from the pool with no namespace, matching the
			// other conflict parsers.
			this.conflictDataParser = Response_AttendeeConflictData.Get(null);
		}

		/// <summary>
		/// Gets an instance of the
		/// <see cref="Response_IndividualAttendeeConflictData">Response_IndividualAttendeeConflictData</see>
		/// class.
		/// </summary>
		/// <param name="namespaceUri">Message namespace URI.</param>
		/// <returns>
		/// New or existing instance of the
		/// <see cref="Response_IndividualAttendeeConflictData">Response_IndividualAttendeeConflictData</see>
		/// class taken from the pool.
		/// </returns>
		public static Response_IndividualAttendeeConflictData Get(string namespaceUri)
		{
			Response_IndividualAttendeeConflictData result = FO.B<Response_IndividualAttendeeConflictData>(namespaceUri);

			if (result == null)
			{
				result = new Response_IndividualAttendeeConflictData(namespaceUri);
				FO.N(result);
			}
			return result;
		}

		/// <summary>
		/// Parses <c>IndividualAttendeeConflictData</c> element.
		/// </summary>
		/// <param name="reader">XML reader.</param>
		/// <param name="data">Data.</param>
		public override void JB(XmlReader reader, WZT data)
		{
			// Get embedded reader.
			if (this.LB(reader))
			{
				this.GB(reader);
			}

			do
			{
				// Only elements and attributes have values.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "BusyType":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								// An empty BusyType keeps the previous value rather than reading
								// the next node.
								data.Q = ROV.D(value);
							}
							break;

						default:
							this.conflictDataParser.JB(reader, data);
							break;
					}
				}

				// Go to next element.
				if (this.YB)
				{
					this.GB(reader);
				}
			}
				// Will go to next element but returns false if no element is found.
			while (this.FB(reader));
		}
	}

	/// <summary>
	/// Parses <c>TooBigGroupAttendeeConflictData</c> element.
	/// </summary>
	internal class Response_TooBigGroupAttendeeConflictData
		:
		ResponseParser<DZT>
	{
		private Response_AttendeeConflictData conflictDataParser;

		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="Response_TooBigGroupAttendeeConflictData">Response_TooBigGroupAttendeeConflictData</see> class.
		/// </summary>
		/// <param name="namespaceUri">Message namespace URI.</param>
		public Response_TooBigGroupAttendeeConflictData(string namespaceUri)
			:
			base(namespaceUri)
		{
			this.conflictDataParser = Response_AttendeeConflictData.Get(null);
		}

		/// <summary>
		/// Gets an instance of the
		/// <see cref="Response_TooBigGroupAttendeeConflictData">Response_TooBigGroupAttendeeConflictData</see>
		/// class.
		/// </summary>
		/// <param name="namespaceUri">Message namespace URI.</param>
		/// <returns>
		/// New or existing instance of the
		/// <see cref="Response_TooBigGroupAttendeeConflictData">Response_TooBigGroupAttendeeConflictData</see>
		/// class taken from the pool.
		/// </returns>
		public static Response_TooBigGroupAttendeeConflictData Get(string namespaceUri)
		{
			Response_TooBigGroupAttendeeConflictData result = FO.B<Response_TooBigGroupAttendeeConflictData>(namespaceUri);

			if (result == null)
			{
				result = new Response_TooBigGroupAttendeeConflictData(namespaceUri);
				FO.N(result);
			}
			return result;
		}

		/// <summary>
		/// Parses <c>TooBigGroupAttendeeConflictData</c> element.
		/// </summary>
		/// <param name="reader">XML reader.</param>
		/// <param name="data">Data.</param>
		public override void JB(XmlReader reader, DZT data)
		{
			// Get embedded reader.
			if (this.LB(reader))
			{
				this.GB(reader);
			}

			do
			{
				// Only elements and attributes have values.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// This conflict kind has no fields of its own, so every element goes to the
					// common conflict parser.
					this.conflictDataParser.JB(reader, data);
				}

				// Go to next element.
				if (this.YB)
				{
					this.GB(reader);
				}
			}
				// Will go to next element but returns false if no element is found.
			while (this.FB(reader));
		}
	}

	/// <summary>
	/// Parses <c>UnknownAttendeeConflictData</c> element.
	/// </summary>
	internal class Response_UnknownAttendeeConflictData
		:
		ResponseParser<JZT>
	{
		private Response_AttendeeConflictData conflictDataParser;

		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="Response_UnknownAttendeeConflictData">Response_UnknownAttendeeConflictData</see> class.
		/// </summary>
		/// <param name="namespaceUri">Message namespace URI.</param>
		public Response_UnknownAttendeeConflictData(string namespaceUri)
			:
			base(namespaceUri)
		{
			this.conflictDataParser = Response_AttendeeConflictData.Get(null);
		}

		/// <summary>
		/// Gets an instance of the
		/// <see cref="Response_UnknownAttendeeConflictData">Response_UnknownAttendeeConflictData</see>
		/// class.
		/// </summary>
		/// <param name="namespaceUri">Message namespace URI.</param>
		/// <returns>
		/// New or existing instance of the
		/// <see cref="Response_UnknownAttendeeConflictData">Response_UnknownAttendeeConflictData</see>
		/// class taken from the pool.
		/// </returns>
		public static Response_UnknownAttendeeConflictData Get(string namespaceUri)
		{
			Response_UnknownAttendeeConflictData result = FO.B<Response_UnknownAttendeeConflictData>(namespaceUri);

			if (result == null)
			{
				result = new Response_UnknownAttendeeConflictData(namespaceUri);
				FO.N(result);
			}
			return result;
		}

		/// <summary>
		/// Parses <c>UnknownAttendeeConflictData</c> element.
		/// </summary>
		/// <param name="reader">XML reader.</param>
		/// <param name="data">Data.</param>
		public override void JB(XmlReader reader, JZT data)
		{
			// Get embedded reader.
			if (this.LB(reader))
			{
				this.GB(reader);
			}

			do
			{
				// Only elements and attributes have values.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// Unknown attendees carry only the common conflict data, so all elements go to
					// the shared parser.
					this.conflictDataParser.JB(reader, data);
				}

				// Go to next element.
				if (this.YB)
				{
					this.GB(reader);
				}
			}
				// Will go to next element but returns false if no element is found.
			while (this.FB(reader));
		}
	}
	#endregion

	#region Suggestion Parsers

	/// <summary>
	/// Parses <c>Suggestion</c> element.
	/// </summary>
	internal class Response_Suggestion
		:
		ResponseParser<YZT>
	{
		private Response_GroupAttendeeConflictData groupConflictParser;
		private Response_TooBigGroupAttendeeConflictData tooBigGroupConflictParser;
		private Response_UnknownAttendeeConflictData unknownConflictParser;
		private Response_IndividualAttendeeConflictData individualConflictParser;

		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="Response_Suggestion">Response_Suggestion</see> class.
		/// </summary>
		/// <param name="namespaceUri">Message namespace URI.</param>
		public Response_Suggestion(string namespaceUri)
			:
			base(namespaceUri)
		{
		}

		/// <summary>
		/// Gets an instance of the
		/// <see cref="Response_Suggestion">Response_Suggestion</see>
		/// class.
		/// </summary>
		/// <param name="namespaceUri">Message namespace URI.</param>
		/// <returns>
		/// New or existing instance of the
		/// <see cref="Response_Suggestion">Response_Suggestion</see>
		/// class taken from the pool.
		/// </returns>
		public static Response_Suggestion Get(string namespaceUri)
		{
			Response_Suggestion result = FO.B<Response_Suggestion>(namespaceUri);

			if (result == null)
			{
				result = new Response_Suggestion(namespaceUri);
				FO.N(result);
			}
			return result;
		}

		/// <summary>
		/// Parses <c>Suggestion</c> element.
		/// </summary>
		/// <param name="reader">XML reader.</param>
		/// <param name="data">Data.</param>
		public override void JB(XmlReader reader, YZT data)
		{
			// Get embedded reader.
			if (this.LB(reader))
			{
				this.GB(reader);
			}

			do
			{
				// Only elements and attributes have values.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// Retrieves local name of current node
					switch (reader.LocalName)
					{
						case "MeetingTime":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								// Convert.ToDateTime uses the current culture and may shift times
								// that carry an offset into local time.
								data.D = Convert.ToDateTime(value);
							}
							break;

						case "IsWorkTime":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								// Convert.ToBoolean accepts only "True" or "False" in any case;
								// "1" or "0" throw a FormatException.
								data.J = Convert.ToBoolean(value);
							}
							break;

						case "SuggestionQuality":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								data.L = EEE.D(value);
							}
							break;

						case "AttendeeConflictDataArray":
							// Conflict entries are read through a subtree reader so the loop ends
							// at the array's end tag.
							XmlReader conflictReader = reader.ReadSubtree();
							// Each of the four conflict kinds is added to one list in document
							// order; unknown names are dropped.
							List<EZT> conflicts = new List<EZT>();
							while (this.HB(conflictReader))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									// Retrieves local name of current node
									switch (conflictReader.LocalName)
									{
										case "GroupAttendeeConflictData":
											this.groupConflictParser = Response_GroupAttendeeConflictData.Get("GroupAttendeeConflictData");
											conflicts.Add(this.groupConflictParser.JB(conflictReader.ReadSubtree()));
											this.QB(reader, "GroupAttendeeConflictData");
											break;

										case "TooBigGroupAttendeeConflictData":
											this.tooBigGroupConflictParser = Response_TooBigGroupAttendeeConflictData.Get("TooBigGroupAttendeeConflictData");
											conflicts.Add(this.tooBigGroupConflictParser.JB(conflictReader.ReadSubtree()));
											this.QB(reader, "TooBigGroupAttendeeConflictData");
											break;

										case "UnknownAttendeeConflictData":
											this.unknownConflictParser = Response_UnknownAttendeeConflictData.Get("UnknownAttendeeConflictData");
											conflicts.Add(this.unknownConflictParser.JB(conflictReader.ReadSubtree()));
											this.QB(reader, "UnknownAttendeeConflictData");
											break;

										case "IndividualAttendeeConflictData":
											this.individualConflictParser = Response_IndividualAttendeeConflictData.Get("IndividualAttendeeConflictData");
											conflicts.Add(this.individualConflictParser.JB(conflictReader.ReadSubtree()));
											this.QB(reader, "IndividualAttendeeConflictData");
											break;

										default:
											break;
									}
								}

								// Go to next element.
								this.GB(conflictReader);
							}

							// An empty AttendeeConflictDataArray still gives an empty array rather
							// than leaving the field null.
							data.C = conflicts.ToArray();
							break;

						default:
							break;
					}
				}

				// Go to next element.
				if (this.YB)
				{
					this.GB(reader);
				}
			}
				// Will go to next element but returns false if no element is found.
			while (this.FB(reader));
		}
	}

	/// <summary>
	/// Parses <c>SuggestionDayResult</c> element.
	/// </summary>
	internal class Response_SuggestionDayResult
		:
		ResponseParser<LZT>
	{
		private Response_Suggestion suggestionParser;

		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="Response_SuggestionDayResult">Response_SuggestionDayResult</see> class.
		/// </summary>
		/// <param name="namespaceUri">Message namespace URI.</param>
		public Response_SuggestionDayResult(string namespaceUri)
			:
			base(namespaceUri)
		{
		}

		/// <summary>
		/// Gets an instance of the
		/// <see cref="Response_SuggestionDayResult">Response_SuggestionDayResult</see>
		/// class.
		/// </summary>
		/// <param name="namespaceUri">Message namespace URI.</param>
		/// <returns>
		/// New or existing instance of the
		/// <see cref="Response_SuggestionDayResult">Response_SuggestionDayResult</see>
		/// class taken from the pool.
		/// </returns>
		public static Response_SuggestionDayResult Get(string namespaceUri)
		{
			Response_SuggestionDayResult result = FO.B<Response_SuggestionDayResult>(namespaceUri);

			if (result == null)
			{
				result = new Response_SuggestionDayResult(namespaceUri);
				FO.N(result);
			}
			return result;
		}

		/// <summary>
		/// Parses <c>SuggestionDayResult</c> element.
		/// </summary>
		/// <param name="reader">XML reader.</param>
		/// <param name="data">Data.</param>
		public override void JB(XmlReader reader, LZT data)
		{
			// Get embedded reader.
			if (this.LB(reader))
			{
				this.GB(reader);
			}

			do
			{
				// Only elements and attributes have values.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// Retrieves local name of current node
					switch (reader.LocalName)
					{
						case "Date":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								// The day is parsed with the current culture, the same as
								// MeetingTime.
								data.D = Convert.ToDateTime(value);
							}
							break;

						case "DayQuality":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								data.J = EEE.D(value);
							}
							break;

						case "SuggestionArray":
							// Suggestions are read through a subtree reader bounded by
							// SuggestionArray.
							XmlReader suggestionReader = reader.ReadSubtree();
							List<YZT> suggestions = new List<YZT>();
							while (this.HB(suggestionReader))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									// Retrieves local name of current node
									switch (suggestionReader.LocalName)
									{
										case "Suggestion":
											// The same pooled Suggestion parser is reused for
											// every suggestion in the array.
											this.suggestionParser = Response_Suggestion.Get("Suggestion");
											suggestions.Add(this.suggestionParser.JB(suggestionReader.ReadSubtree()));
											this.QB(reader, "Suggestion");
											break;

										default:
											break;
									}
								}

								// Go to next element.
								this.GB(suggestionReader);
							}

							// An empty array element still gives an empty array.
							data.L = suggestions.ToArray();
							break;

						default:
							break;
					}
				}

				// Go to next element.
				if (this.YB)
				{
					this.GB(reader);
				}
			}
				// Will go to next element but returns false if no element is found.
			while (this.FB(reader));
		}
	}

	/// <summary>
	/// Parses suggestions part of the <c>GetUserAvailability</c> response.
	/// </summary>
	internal class Response_GetUserAvailability_SuggestionsResponse
		:
		ResponseParser<GZT>
	{
		private ZO responseMessageParser;
		private Response_SuggestionDayResult dayResultParser;

		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="Response_GetUserAvailability_SuggestionsResponse">Response_GetUserAvailability_SuggestionsResponse</see> class.
		/// </summary>
		/// <param name="namespaceUri">Message namespace URI.</param>
		public Response_GetUserAvailability_SuggestionsResponse(string namespaceUri)
			:
			base(namespaceUri)
		{
		}

		/// <summary>
		/// Gets an instance of the
		/// <see cref="Response_GetUserAvailability_SuggestionsResponse">Response_GetUserAvailability_SuggestionsResponse</see>
		/// class.
		/// </summary>
		/// <param name="namespaceUri">Message namespace URI.</param>
		/// <returns>
		/// New or existing instance of the
		/// <see cref="Response_GetUserAvailability_SuggestionsResponse">Response_GetUserAvailability_SuggestionsResponse</see>
		/// class taken from the pool.
		/// </returns>
		public static Response_GetUserAvailability_SuggestionsResponse Get(string namespaceUri)
		{
			Response_GetUserAvailability_SuggestionsResponse result = FO.B<Response_GetUserAvailability_SuggestionsResponse>(namespaceUri);

			if (result == null)
			{
				result = new Response_GetUserAvailability_SuggestionsResponse(namespaceUri);
				FO.N(result);
			}
			return result;
		}

		/// <summary>
		/// Parses response message.
		/// </summary>
		/// <param name="reader">XML reader.</param>
		/// <param name="data">Data.</param>
		public override void JB(XmlReader reader, GZT data)
		{
			// Get embedded reader.
			if (this.LB(reader))
			{
				this.GB(reader);
			}

			do
			{
				// Only elements and attributes have values.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// Retrieves local name of current node
					switch (reader.LocalName)
					{
						case "ResponseMessage":
							// The response status is parsed from its own subtree before or after
							// the day results, in any order.
							this.responseMessageParser = ZO.SB("ResponseMessage");
							data.D = this.responseMessageParser.JB(reader.ReadSubtree());
							this.QB(reader, "ResponseMessage");
							break;

						case "SuggestionDayResultArray":
							// Day results are read through a subtree reader bounded by the array
							// element.
							XmlReader dayResultReader = reader.ReadSubtree();
							List<LZT> dayResults = new List<LZT>();
							while (this.HB(dayResultReader))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									// Retrieves local name of current node
									switch (dayResultReader.LocalName)
									{
										case "SuggestionDayResult":
											this.dayResultParser = Response_SuggestionDayResult.Get("SuggestionDayResult");
											dayResults.Add(this.dayResultParser.JB(dayResultReader.ReadSubtree()));
											this.QB(reader, "SuggestionDayResult");
											break;

										default:
											break;
									}
								}

								// Go to next element.
								this.GB(dayResultReader);
							}

							// The day results are set once, after the whole array has been read.
							data.J = dayResults.ToArray();
							break;

						default:
							break;
					}
				}

				// Go to next element.
				if (this.YB)
				{
					this.GB(reader);
				}
			}
				// Will go to next element but returns false if no element is found.
			while (this.FB(reader));
		}
	}
	#endregion

	#region WorkingHours Parsers

	/// <summary>
	/// Parses <c>WorkingPeriod</c> element.
	/// </summary>
	internal class Response_WorkingPeriod
		:
		ResponseParser<CZT>
	{
		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="Response_WorkingPeriod">Response_WorkingPeriod</see> class.
		/// </summary>
		/// <param name="namespaceUri">Message namespace URI.</param>
		public Response_WorkingPeriod(string namespaceUri)
			:
			base(namespaceUri)
		{
		}

		/// <summary>
		/// Gets an instance of the
		/// <see cref="Response_WorkingPeriod">Response_WorkingPeriod</see>
		/// class.
		/// </summary>
		/// <param name="namespaceUri">Message namespace URI.</param>
		/// <returns>
		/// New or existing instance of the
		/// <see cref="Response_WorkingPeriod">Response_WorkingPeriod</see>
		/// class taken from the pool.
		/// </returns>
		public static Response_WorkingPeriod Get(string namespaceUri)
		{
			Response_WorkingPeriod result = FO.B<Response_WorkingPeriod>(namespaceUri);

			if (result == null)
			{
				result = new Response_WorkingPeriod(namespaceUri);
				FO.N(result);
			}
			return result;
		}

		/// <summary>
		/// Parses <c>WorkingPeriod</c> element.
		/// </summary>
		/// <param name="reader">XML reader.</param>
		/// <param name="data">Data.</param>
		public override void JB(XmlReader reader, CZT data)
		{
			// Get embedded reader.
			if (this.LB(reader))
			{
				this.GB(reader);
			}

			do
			{
				// Only elements and attributes have values.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// Retrieves local name of current node
					switch (reader.LocalName)
					{
						case "DayOfWeek":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								// DayOfWeek is stored as raw text with no check against known day
								// names.
								data.D = value;
							}
							break;

						case "StartTimeInMinutes":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								// Start and end are minutes from midnight, for example 480 for
								// 08:00 and 1020 for 17:00; no range or order check is made.
								data.J = Convert.ToInt32(value);
							}
							break;

						case "EndTimeInMinutes":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								data.L = Convert.ToInt32(value);
							}
							break;

						default:
							break;
					}
				}

				// Go to next element.
				if (this.YB)
				{
					this.GB(reader);
				}
			}
				// Will go to next element but returns false if no element is found.
			while (this.FB(reader));
		}
	}

	/// <summary>
	/// Parses <c>WorkingHours</c> element.
	/// </summary>
	internal class Response_WorkingHours
		:
		ResponseParser<QZT>
	{
		private Response_SerializableTimeZone timeZoneParser;
		private Response_WorkingPeriod workingPeriodParser;

		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="Response_WorkingHours">Response_WorkingHours</see> class.
		/// </summary>
		/// <param name="namespaceUri">Message namespace URI.</param>
		public Response_WorkingHours(string namespaceUri)
			:
			base(namespaceUri)
		{
		}

		/// <summary>
		/// Gets an instance of the
		/// <see cref="Response_WorkingHours">Response_WorkingHours</see>
		/// class.
		/// </summary>
		/// <param name="namespaceUri">Message namespace URI.</param>
		/// <returns>
		/// New or existing instance of the
		/// <see cref="Response_WorkingHours">Response_WorkingHours</see>
		/// class taken from the pool.
		/// </returns>
		public static Response_WorkingHours Get(string namespaceUri)
		{
			Response_WorkingHours result = FO.B<Response_WorkingHours>(namespaceUri);

			if (result == null)
			{
				result = new Response_WorkingHours(namespaceUri);
				FO.N(result);
			}
			return result;
		}

		/// <summary>
		/// Parses <c>WorkingHours</c> element.
		/// </summary>
		/// <param name="reader">XML reader.</param>
		/// <param name="data">Data.</param>
		public override void JB(XmlReader reader, QZT data)
		{
			// Get embedded reader.
			if (this.LB(reader))
			{
				this.GB(reader);
			}

			do
			{
				// Only elements and attributes have values.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// Retrieves local name of current node
					switch (reader.LocalName)
					{
						case "TimeZone":
							this.timeZoneParser = Response_SerializableTimeZone.Get("TimeZone");
							// The time zone is parsed from its own subtree so its nested
							// StandardTime and DaylightTime are not read as working-hours fields.
							data.D = this.timeZoneParser.JB(reader.ReadSubtree());
							this.QB(reader, "TimeZone");
							break;

						case "WorkingPeriodArray":
							// Periods are read through a subtree reader bounded by
							// WorkingPeriodArray, and unknown children are ignored.
							XmlReader periodReader = reader.ReadSubtree();
							List<CZT> periods = new List<CZT>();
							while (this.HB(periodReader))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									// Retrieves local name of current node
									switch (periodReader.LocalName)
									{
										case "WorkingPeriod":
											this.workingPeriodParser = Response_WorkingPeriod.Get("WorkingPeriod");
											periods.Add(this.workingPeriodParser.JB(periodReader.ReadSubtree()));
											this.QB(reader, "WorkingPeriod");
											break;

										default:
											break;
									}
								}

								// Go to next element.
								this.GB(periodReader);
							}

							// An empty WorkingPeriodArray gives an empty array.
							data.J = periods.ToArray();
							break;

						default:
							break;
					}
				}

				// Go to next element.
				if (this.YB)
				{
					this.GB(reader);
				}
			}
				// Will go to next element but returns false if no element is found.
			while (this.FB(reader));
		}
	}

	/// <summary>
	/// Parses time zone element.
	/// </summary>
	internal class Response_SerializableTimeZone
		:
		ResponseParser<HZT>
	{
		private Response_SerializableTimeZoneTime timeParser;

		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="Response_SerializableTimeZone">Response_SerializableTimeZone</see> class.
		/// </summary>
		/// <param name="namespaceUri">Message namespace URI.</param>
		public Response_SerializableTimeZone(string namespaceUri)
			:
			base(namespaceUri)
		{
		}

		/// <summary>
		/// Gets an instance of the
		/// <see cref="Response_SerializableTimeZone">Response_SerializableTimeZone</see>
		/// class.
		/// </summary>
		/// <param name="namespaceUri">Message namespace URI.</param>
		/// <returns>
		/// New or existing instance of the
		/// <see cref="Response_SerializableTimeZone">Response_SerializableTimeZone</see>
		/// class taken from the pool.
		/// </returns>
		public static Response_SerializableTimeZone Get(string namespaceUri)
		{
			Response_SerializableTimeZone result = FO.B<Response_SerializableTimeZone>(namespaceUri);

			if (result == null)
			{
				result = new Response_SerializableTimeZone(namespaceUri);
				FO.N(result);
			}
			return result;
		}

		/// <summary>
		/// Parses time zone element.
		/// </summary>
		/// <param name="reader">XML reader.</param>
		/// <param name="data">Data.</param>
		public override void JB(XmlReader reader, HZT data)
		{
			// Get embedded reader.
			if (this.LB(reader))
			{
				this.GB(reader);
			}

			do
			{
				// Only elements and attributes have values.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// Retrieves local name of current node
					switch (reader.LocalName)
					{
						case "Bias":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								// Bias is a whole number of minutes; Convert.ToInt32 throws on
								// fractional or non-numeric text.
								data.D = Convert.ToInt32(value);
							}
							break;

						case "StandardTime":
							// StandardTime and DaylightTime share one parser field; each case
							// fetches the pooled parser for its own element name.
							this.timeParser = Response_SerializableTimeZoneTime.Get("StandardTime");
							data.J = this.timeParser.JB(reader.ReadSubtree());
							this.QB(reader, "StandardTime");
							break;

						case "DaylightTime":
							this.timeParser = Response_SerializableTimeZoneTime.Get("DaylightTime");
							data.L = this.timeParser.JB(reader.ReadSubtree());
							this.QB(reader, "DaylightTime");
							break;

						default:
							break;
					}
				}

				// Go to next element.
				if (this.YB)
				{
					this.GB(reader);
				}
			}
				// Will go to next element but returns false if no element is found.
			while (this.FB(reader));
		}
	}

	/// <summary>
	/// Parses standard or daylight time element of a time zone.
	/// </summary>
	internal class Response_SerializableTimeZoneTime
		:
		ResponseParser<FZT>
	{
		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="Response_SerializableTimeZoneTime">Response_SerializableTimeZoneTime</see> class.
		/// </summary>
		/// <param name="namespaceUri">Message namespace URI.</param>
		public Response_SerializableTimeZoneTime(string namespaceUri)
			:
			base(namespaceUri)
		{
		}

		/// <summary>
		/// Gets an instance of the
		/// <see cref="Response_SerializableTimeZoneTime">Response_SerializableTimeZoneTime</see>
		/// class.
		/// </summary>
		/// <param name="namespaceUri">Message namespace URI.</param>
		/// <returns>
		/// New or existing instance of the
		/// <see cref="Response_SerializableTimeZoneTime">Response_SerializableTimeZoneTime</see>
		/// class taken from the pool.
		/// </returns>
		public static Response_SerializableTimeZoneTime Get(string namespaceUri)
		{
			Response_SerializableTimeZoneTime result = FO.B<Response_SerializableTimeZoneTime>(namespaceUri);

			if (result == null)
			{
				result = new Response_SerializableTimeZoneTime(namespaceUri);
				FO.N(result);
			}
			return result;
		}

		/// <summary>
		/// Parses standard or daylight time element.
		/// </summary>
		/// <param name="reader">XML reader.</param>
		/// <param name="data">Data.</param>
		public override void JB(XmlReader reader, FZT data)
		{
			// Get embedded reader.
			if (this.LB(reader))
			{
				this.GB(reader);
			}

			do
			{
				// Only elements and attributes have values.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// Retrieves local name of current node
					switch (reader.LocalName)
					{
						case "Bias":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								data.D = Convert.ToInt32(value);
							}
							break;

						case "Time":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								// Time is kept as raw text and not parsed here.
								data.J = value;
							}
							break;

						case "DayOrder":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								// DayOrder and Month are parsed as Int16; values outside -32768 to
								// 32767 make Convert throw an OverflowException.
								data.L = Convert.ToInt16(value);
							}
							break;

						case "Month":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								data.C = Convert.ToInt16(value);
							}
							break;

						case "DayOfWeek":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								data.Q = value;
							}
							break;

						case "Year":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								// Year is kept as text, so an absent or empty Year leaves the
								// field unset.
								data.M = value;
							}
							break;

						default:
							break;
					}
				}

				// Go to next element.
				if (this.YB)
				{
					this.GB(reader);
				}
			}
				// Will go to next element but returns false if no element is found.
			while (this.FB(reader));
		}
	}
	#endregion
}
