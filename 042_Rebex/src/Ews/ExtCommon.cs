/*
 * Reads ews recurrence, time-zone, occurrence and address elements from an XmlReader into ews
 * objects, with one serializer class per element type. Each class keeps instances looked up by tag
 * name through GetInstance and the shared s_instances registry. Each read method walks nodes in a
 * do/while loop driven by xmlSequence and matches on LocalName. Derived-type readers pass names
 * they do not handle to a base-type reader, on the same reader and the same value object (for
 * example Daily to RegeneratingPattern to IntervalRecurrence), so inherited fields fill in place.
 * Child objects are read through ReadSubtree, followed by SkipCurrent with the same tag.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

using System.ComponentModel;


namespace ews
{
#pragma warning disable 1591
	/// <remarks/>
	internal class RegeneratingPatternSerializer : XmlNodeSerializer
	{
		private IntervalRecurrenceSerializer _IntervalRecurrenceSerializer;

		/// <summary>
		/// Returns the instance registered for this tag name, creating and registering one on the
		/// first request. Later calls with the same name get the same object, so any field state on
		/// it is shared by all callers. Every GetInstance below follows this scheme.
		/// </summary>
		public static RegeneratingPatternSerializer GetInstance( string tagName )
		{
			RegeneratingPatternSerializer obj = s_instances.Get<RegeneratingPatternSerializer>( tagName );
			if( obj == null )
			{
				obj = new RegeneratingPatternSerializer( tagName );
				s_instances.Add( obj );
			}
			return obj;
		}

		public RegeneratingPatternSerializer( string tagName ) : base( tagName )
		{
			// Fetched with a null tag because it is used here only through ReadIntervalRecurrence,
			// on elements this class passes on.
			_IntervalRecurrenceSerializer = IntervalRecurrenceSerializer.GetInstance( null );
		}


		/// <summary>
		/// Not an override, so derived regenerating-pattern readers call it directly with their own
		/// object. It recognizes no names itself and forwards each element to
		/// ReadIntervalRecurrence. That method runs its own loop on the shared reader, so nodes it
		/// consumes are not revisited here.
		/// </summary>
		public void ReadRegeneratingPattern( XmlReader source, ewsRegeneratingPatternBaseType value )
		{
			// A true result only triggers whitespace handling; reading still proceeds into the
			// loop below.
			if( IsNullValue( source ) ) 
			{
				HandleWhitespace( source );
			}

			do 
			{
				// Attribute nodes are accepted as well as elements, so a listed name can come from
				// either. Matching uses LocalName alone, so namespace prefixes are ignored, and
				// the comparison is case-sensitive.
				if( source.NodeType == XmlNodeType.Element || source.NodeType == XmlNodeType.Attribute ) 
				{
					string Local = source.LocalName;
					switch( Local ) 
					{
						default:
							// Strange element in this context...
							_IntervalRecurrenceSerializer.ReadIntervalRecurrence( source, value );
							break;
					}
				}

				// _handleWhitespace comes from the base class; when it is set, whitespace handling
				// runs after every node, matched or not.
				if( _handleWhitespace ) HandleWhitespace( source );

			} while( xmlSequence( source ) );
		}
	}

	/// <remarks/>
	internal class DailyRegenerationSerializer : XmlNodeSerializer<ewsDailyRegeneratingPatternType>
	{
		private RegeneratingPatternSerializer _RegeneratingPatternSerializer;

		public static DailyRegenerationSerializer GetInstance( string tagName )
		{
			DailyRegenerationSerializer obj = s_instances.Get<DailyRegenerationSerializer>( tagName );
			if( obj == null )
			{
				obj = new DailyRegenerationSerializer( tagName );
				s_instances.Add( obj );
			}
			return obj;
		}

		public DailyRegenerationSerializer( string tagName ) : base( tagName )
		{
			// Daily, Weekly, Monthly and Yearly readers all request this helper with the null tag,
			// so once it is registered they share one instance.
			_RegeneratingPatternSerializer = RegeneratingPatternSerializer.GetInstance( null );
		}


		/// <summary>
		/// Has no case of its own: each element goes to ReadRegeneratingPattern and from there to
		/// the interval reader, so only inherited fields are filled.
		/// </summary>
		public override void ReadXmlSourceX( XmlReader source, ewsDailyRegeneratingPatternType value )
		{
			if( IsNullValue( source ) ) 
			{
				HandleWhitespace( source );
			}

			do 
			{
				if( source.NodeType == XmlNodeType.Element || source.NodeType == XmlNodeType.Attribute ) 
				{
					string Local = source.LocalName;
					switch( Local ) 
					{
						default:
							// Strange element in this context...
							_RegeneratingPatternSerializer.ReadRegeneratingPattern( source, value );
							break;
					}
				}

				if( _handleWhitespace ) HandleWhitespace( source );

			} while( xmlSequence( source ) );
		}
	}

	/// <remarks/>
	internal class WeeklyRegenerationSerializer : XmlNodeSerializer<ewsWeeklyRegeneratingPatternType>
	{
		private RegeneratingPatternSerializer _RegeneratingPatternSerializer;

		public static WeeklyRegenerationSerializer GetInstance( string tagName )
		{
			WeeklyRegenerationSerializer obj = s_instances.Get<WeeklyRegenerationSerializer>( tagName );
			if( obj == null )
			{
				obj = new WeeklyRegenerationSerializer( tagName );
				s_instances.Add( obj );
			}
			return obj;
		}

		public WeeklyRegenerationSerializer( string tagName ) : base( tagName )
		{
			_RegeneratingPatternSerializer = RegeneratingPatternSerializer.GetInstance( null );
		}


		/// <summary>
		/// Same path as the daily reader: every element is forwarded to ReadRegeneratingPattern
		/// with this weekly object.
		/// </summary>
		public override void ReadXmlSourceX( XmlReader source, ewsWeeklyRegeneratingPatternType value )
		{
			if( IsNullValue( source ) ) 
			{
				HandleWhitespace( source );
			}

			do 
			{
				if( source.NodeType == XmlNodeType.Element || source.NodeType == XmlNodeType.Attribute ) 
				{
					string Local = source.LocalName;
					switch( Local ) 
					{
						default:
							// Strange element in this context...
							_RegeneratingPatternSerializer.ReadRegeneratingPattern( source, value );
							break;
					}
				}

				if( _handleWhitespace ) HandleWhitespace( source );

			} while( xmlSequence( source ) );
		}
	}

	/// <remarks/>
	internal class MonthlyRegenerationSerializer : XmlNodeSerializer<ewsMonthlyRegeneratingPatternType>
	{
		private RegeneratingPatternSerializer _RegeneratingPatternSerializer;

		public static MonthlyRegenerationSerializer GetInstance( string tagName )
		{
			MonthlyRegenerationSerializer obj = s_instances.Get<MonthlyRegenerationSerializer>( tagName );
			if( obj == null )
			{
				obj = new MonthlyRegenerationSerializer( tagName );
				s_instances.Add( obj );
			}
			return obj;
		}

		public MonthlyRegenerationSerializer( string tagName ) : base( tagName )
		{
			_RegeneratingPatternSerializer = RegeneratingPatternSerializer.GetInstance( null );
		}


		/// <summary>
		/// Same path as the daily reader, applied to a monthly object.
		/// </summary>
		public override void ReadXmlSourceX( XmlReader source, ewsMonthlyRegeneratingPatternType value )
		{
			if( IsNullValue( source ) ) 
			{
				HandleWhitespace( source );
			}

			do 
			{
				if( source.NodeType == XmlNodeType.Element || source.NodeType == XmlNodeType.Attribute ) 
				{
					string Local = source.LocalName;
					switch( Local ) 
					{
						default:
							// Strange element in this context...
							_RegeneratingPatternSerializer.ReadRegeneratingPattern( source, value );
							break;
					}
				}

				if( _handleWhitespace ) HandleWhitespace( source );

			} while( xmlSequence( source ) );
		}
	}

	/// <remarks/>
	internal class YearlyRegenerationSerializer : XmlNodeSerializer<ewsYearlyRegeneratingPatternType>
	{
		private RegeneratingPatternSerializer _RegeneratingPatternSerializer;

		public static YearlyRegenerationSerializer GetInstance( string tagName )
		{
			YearlyRegenerationSerializer obj = s_instances.Get<YearlyRegenerationSerializer>( tagName );
			if( obj == null )
			{
				obj = new YearlyRegenerationSerializer( tagName );
				s_instances.Add( obj );
			}
			return obj;
		}

		public YearlyRegenerationSerializer( string tagName ) : base( tagName )
		{
			_RegeneratingPatternSerializer = RegeneratingPatternSerializer.GetInstance( null );
		}


		/// <summary>
		/// Same path as the daily reader, applied to a yearly object.
		/// </summary>
		public override void ReadXmlSourceX( XmlReader source, ewsYearlyRegeneratingPatternType value )
		{
			if( IsNullValue( source ) ) 
			{
				HandleWhitespace( source );
			}

			do 
			{
				if( source.NodeType == XmlNodeType.Element || source.NodeType == XmlNodeType.Attribute ) 
				{
					string Local = source.LocalName;
					switch( Local ) 
					{
						default:
							// Strange element in this context...
							_RegeneratingPatternSerializer.ReadRegeneratingPattern( source, value );
							break;
					}
				}

				if( _handleWhitespace ) HandleWhitespace( source );

			} while( xmlSequence( source ) );
		}
	}

	/// <remarks/>
	internal class RecurrenceRangeSerializer : XmlNodeSerializer
	{
		public static RecurrenceRangeSerializer GetInstance( string tagName )
		{
			RecurrenceRangeSerializer obj = s_instances.Get<RecurrenceRangeSerializer>( tagName );
			if( obj == null )
			{
				obj = new RecurrenceRangeSerializer( tagName );
				s_instances.Add( obj );
			}
			return obj;
		}

		public RecurrenceRangeSerializer( string tagName ) : base( tagName )
		{
		}


		/// <summary>
		/// Reads only StartDate, the field the end-date, numbered and no-end range readers leave to
		/// it. Other names match no case and have no effect here. It is a plain method, not an
		/// override, so those readers can pass their own objects.
		/// </summary>
		public void ReadRecurrenceRange( XmlReader source, ewsRecurrenceRangeType value )
		{
			if( IsNullValue( source ) ) 
			{
				HandleWhitespace( source );
			}

			do 
			{
				if( source.NodeType == XmlNodeType.Element || source.NodeType == XmlNodeType.Attribute ) 
				{
					string Local = source.LocalName;
					switch( Local ) 
					{
						case "StartDate":
							if(source.IsEmptyElement == false)
							{
								source.Read();
								string value2 = source.Value;
								// XmlConvert.ToDateTime parses independent of culture and throws
								// FormatException on text it cannot parse. That exception aborts
								// the whole read.
								value.StartDate = XmlConvert.ToDateTime( value2,
									XmlDateTimeSerializationMode.RoundtripKind );
							}
							break;
					}
				}

				if( _handleWhitespace ) HandleWhitespace( source );

			} while( xmlSequence( source ) );
		}
	}

	/// <remarks/>
	internal class DateTimeRecurrenceRangeSerializer : XmlNodeSerializer<ewsDateTimeRecurrenceRangeType>
	{
		private RecurrenceRangeSerializer _RecurrenceRangeSerializer;

		public static DateTimeRecurrenceRangeSerializer GetInstance( string tagName )
		{
			DateTimeRecurrenceRangeSerializer obj = s_instances.Get<DateTimeRecurrenceRangeSerializer>( tagName );
			if( obj == null )
			{
				obj = new DateTimeRecurrenceRangeSerializer( tagName );
				s_instances.Add( obj );
			}
			return obj;
		}

		public DateTimeRecurrenceRangeSerializer( string tagName ) : base( tagName )
		{
			_RecurrenceRangeSerializer = RecurrenceRangeSerializer.GetInstance( null );
		}


		/// <summary>
		/// Reads EndDate here and lets RecurrenceRangeSerializer fill StartDate on the same object.
		/// </summary>
		public override void ReadXmlSourceX( XmlReader source, ewsDateTimeRecurrenceRangeType value )
		{
			if( IsNullValue( source ) ) 
			{
				HandleWhitespace( source );
			}

			do 
			{
				if( source.NodeType == XmlNodeType.Element || source.NodeType == XmlNodeType.Attribute ) 
				{
					string Local = source.LocalName;
					switch( Local ) 
					{
						case "EndDate":
							if(source.IsEmptyElement == false)
							{
								source.Read();
								string value2 = source.Value;
								// RoundtripKind keeps the text's zone form: a trailing Z gives a
								// Utc value, a numeric offset yields a Local value, and no
								// designator gives Unspecified.
								value.EndDate = XmlConvert.ToDateTime( value2,
									XmlDateTimeSerializationMode.RoundtripKind );
							}
							break;

						default:
							// Strange element in this context...
							_RecurrenceRangeSerializer.ReadRecurrenceRange( source, value );
							break;
					}
				}

				if( _handleWhitespace ) HandleWhitespace( source );

			} while( xmlSequence( source ) );
		}
	}

	/// <remarks/>
	internal class NumberedRecurrenceRangeSerializer : XmlNodeSerializer<ewsNumberedRecurrenceRangeType>
	{
		private RecurrenceRangeSerializer _RecurrenceRangeSerializer;

		public static NumberedRecurrenceRangeSerializer GetInstance( string tagName )
		{
			NumberedRecurrenceRangeSerializer obj = s_instances.Get<NumberedRecurrenceRangeSerializer>( tagName );
			if( obj == null )
			{
				obj = new NumberedRecurrenceRangeSerializer( tagName );
				s_instances.Add( obj );
			}
			return obj;
		}

		public NumberedRecurrenceRangeSerializer( string tagName ) : base( tagName )
		{
			_RecurrenceRangeSerializer = RecurrenceRangeSerializer.GetInstance( null );
		}


		/// <summary>
		/// Reads NumberOfOccurrences here; everything else, StartDate included, goes to the shared
		/// range reader.
		/// </summary>
		public override void ReadXmlSourceX( XmlReader source, ewsNumberedRecurrenceRangeType value )
		{
			if( IsNullValue( source ) ) 
			{
				HandleWhitespace( source );
			}

			do 
			{
				if( source.NodeType == XmlNodeType.Element || source.NodeType == XmlNodeType.Attribute ) 
				{
					string Local = source.LocalName;
					switch( Local ) 
					{
						case "NumberOfOccurrences":
							if(source.IsEmptyElement == false)
							{
								source.Read();
								string value2 = source.Value;
								// Convert.ToInt32 throws FormatException on non-numeric text and
								// OverflowException above Int32.MaxValue; "10" gives 10. No range
								// is enforced, so 0 or a negative count is stored as given.
								value.NumberOfOccurrences = System.Convert.ToInt32( value2 );
							}
							break;

						default:
							// Strange element in this context...
							_RecurrenceRangeSerializer.ReadRecurrenceRange( source, value );
							break;
					}
				}

				if( _handleWhitespace ) HandleWhitespace( source );

			} while( xmlSequence( source ) );
		}
	}

	/// <remarks/>
	internal class NoEndRecurrenceRangeSerializer : XmlNodeSerializer<ewsNoEndRecurrenceRangeType>
	{
		private RecurrenceRangeSerializer _RecurrenceRangeSerializer;

		public static NoEndRecurrenceRangeSerializer GetInstance( string tagName )
		{
			NoEndRecurrenceRangeSerializer obj = s_instances.Get<NoEndRecurrenceRangeSerializer>( tagName );
			if( obj == null )
			{
				obj = new NoEndRecurrenceRangeSerializer( tagName );
				s_instances.Add( obj );
			}
			return obj;
		}

		public NoEndRecurrenceRangeSerializer( string tagName ) : base( tagName )
		{
			_RecurrenceRangeSerializer = RecurrenceRangeSerializer.GetInstance( null );
		}


		/// <summary>
		/// A no-end range has only the inherited StartDate, so every element is forwarded.
		/// </summary>
		public override void ReadXmlSourceX( XmlReader source, ewsNoEndRecurrenceRangeType value )
		{
			if( IsNullValue( source ) ) 
			{
				HandleWhitespace( source );
			}

			do 
			{
				if( source.NodeType == XmlNodeType.Element || source.NodeType == XmlNodeType.Attribute ) 
				{
					string Local = source.LocalName;
					switch( Local ) 
					{
						default:
							// Strange element in this context...
							_RecurrenceRangeSerializer.ReadRecurrenceRange( source, value );
							break;
					}
				}

				if( _handleWhitespace ) HandleWhitespace( source );

			} while( xmlSequence( source ) );
		}
	}

	/// <remarks/>
	internal class ModifiedOccurrenceSerializer : XmlNodeSerializer<ewsOccurrenceInfoType>
	{
		/// <summary>
		/// Not set by the constructor; it is assigned just before its only use, in the ItemId
		/// branch.
		/// </summary>
		private ItemIdSerializer _ItemIdSerializer;

		public static ModifiedOccurrenceSerializer GetInstance( string tagName )
		{
			ModifiedOccurrenceSerializer obj = s_instances.Get<ModifiedOccurrenceSerializer>( tagName );
			if( obj == null )
			{
				obj = new ModifiedOccurrenceSerializer( tagName );
				s_instances.Add( obj );
			}
			return obj;
		}

		public ModifiedOccurrenceSerializer( string tagName ) : base( tagName )
		{
		}


		/// <summary>
		/// Reads one modified occurrence: ItemId as a child object, and Start, End and
		/// OriginalStart as text dates. There is no fallback reader, so unlisted names have no
		/// effect here.
		/// </summary>
		public override void ReadXmlSourceX( XmlReader source, ewsOccurrenceInfoType value )
		{
			if( IsNullValue( source ) ) 
			{
				HandleWhitespace( source );
			}

			do 
			{
				if( source.NodeType == XmlNodeType.Element || source.NodeType == XmlNodeType.Attribute ) 
				{
					string Local = source.LocalName;
					switch( Local ) 
					{
						case "ItemId":
							// ReadSubtree limits the child reader to this element and its
							// descendants, so it cannot consume following siblings. The outer
							// reader is not used again until SkipCurrent, which is given the same
							// tag.
							_ItemIdSerializer = ItemIdSerializer.GetInstance( "ItemId" );
							value.ItemId = _ItemIdSerializer.ReadXmlSource( source.ReadSubtree() );
							SkipCurrent( source, "ItemId" );
							break;

						case "Start":
							if(source.IsEmptyElement == false)
							{
								source.Read();
								string value2 = source.Value;
								// Convert.ToDateTime parses by the current thread culture's rules,
								// unlike the XmlConvert calls in the range readers. Text it cannot
								// parse throws FormatException.
								value.Start = System.Convert.ToDateTime( value2 );
							}
							break;

						case "End":
							if(source.IsEmptyElement == false)
							{
								source.Read();
								string value2 = source.Value;
								value.End = System.Convert.ToDateTime( value2 );
							}
							break;

						case "OriginalStart":
							if(source.IsEmptyElement == false)
							{
								source.Read();
								string value2 = source.Value;
								value.OriginalStart = System.Convert.ToDateTime( value2 );
							}
							break;
					}
				}

				if( _handleWhitespace ) HandleWhitespace( source );

			} while( xmlSequence( source ) );
		}
	}

	/// <remarks/>
	internal class DeletedOccurrenceSerializer : XmlNodeSerializer<ewsDeletedOccurrenceInfoType>
	{
		public static DeletedOccurrenceSerializer GetInstance( string tagName )
		{
			DeletedOccurrenceSerializer obj = s_instances.Get<DeletedOccurrenceSerializer>( tagName );
			if( obj == null )
			{
				obj = new DeletedOccurrenceSerializer( tagName );
				s_instances.Add( obj );
			}
			return obj;
		}

		public DeletedOccurrenceSerializer( string tagName ) : base( tagName )
		{
		}


		/// <summary>
		/// A deleted occurrence carries only Start; any other name is passed over.
		/// </summary>
		public override void ReadXmlSourceX( XmlReader source, ewsDeletedOccurrenceInfoType value )
		{
			if( IsNullValue( source ) ) 
			{
				HandleWhitespace( source );
			}

			do 
			{
				if( source.NodeType == XmlNodeType.Element || source.NodeType == XmlNodeType.Attribute ) 
				{
					string Local = source.LocalName;
					switch( Local ) 
					{
						case "Start":
							if(source.IsEmptyElement == false)
							{
								source.Read();
								string value2 = source.Value;
								value.Start = System.Convert.ToDateTime( value2 );
							}
							break;
					}
				}

				if( _handleWhitespace ) HandleWhitespace( source );

			} while( xmlSequence( source ) );
		}
	}

	/// <remarks/>
	internal class TimeZoneSerializer : XmlNodeSerializer<ewsTimeZoneType>
	{
		/// <summary>
		/// Reassigned in each branch, so it holds whichever of the Standard or Daylight instances
		/// was used last; each is cached under its own tag.
		/// </summary>
		private TimeChangeSerializer _TimeChangeSerializer;

		public static TimeZoneSerializer GetInstance( string tagName )
		{
			TimeZoneSerializer obj = s_instances.Get<TimeZoneSerializer>( tagName );
			if( obj == null )
			{
				obj = new TimeZoneSerializer( tagName );
				s_instances.Add( obj );
			}
			return obj;
		}

		public TimeZoneSerializer( string tagName ) : base( tagName )
		{
		}


		public override void ReadXmlSourceX( XmlReader source, ewsTimeZoneType value )
		{
			if( IsNullValue( source ) ) 
			{
				HandleWhitespace( source );
			}

			do 
			{
				if( source.NodeType == XmlNodeType.Element || source.NodeType == XmlNodeType.Attribute ) 
				{
					string Local = source.LocalName;
					switch( Local ) 
					{
						case "BaseOffset":
							if(source.IsEmptyElement == false)
							{
								source.Read();
								string value2 = source.Value;
								// BaseOffset, like the other offsets in this file, is stored as
								// raw text; no duration parsing happens here.
								value.BaseOffset = value2;
							}
							break;

						case "Standard":
							_TimeChangeSerializer = TimeChangeSerializer.GetInstance( "Standard" );
							value.Standard = _TimeChangeSerializer.ReadXmlSource( source.ReadSubtree() );
							SkipCurrent( source, "Standard" );
							break;

						case "Daylight":
							_TimeChangeSerializer = TimeChangeSerializer.GetInstance( "Daylight" );
							value.Daylight = _TimeChangeSerializer.ReadXmlSource( source.ReadSubtree() );
							SkipCurrent( source, "Daylight" );
							break;

						case "TimeZoneName":
							// ReadContentAsString returns the attribute's value when the reader is
							// on an attribute node; the other ReadContentAsString cases below read
							// the same way.
							value.TimeZoneName = source.ReadContentAsString();
							break;
					}
				}

				if( _handleWhitespace ) HandleWhitespace( source );

			} while( xmlSequence( source ) );
		}
	}

	/// <remarks/>
	internal class TimeChangeSerializer : XmlNodeSerializer<ewsTimeChangeType>
	{
		private RelativeYearlyRecurrenceSerializer _RelativeYearlyRecurrenceSerializer;

		public static TimeChangeSerializer GetInstance( string tagName )
		{
			TimeChangeSerializer obj = s_instances.Get<TimeChangeSerializer>( tagName );
			if( obj == null )
			{
				obj = new TimeChangeSerializer( tagName );
				s_instances.Add( obj );
			}
			return obj;
		}

		public TimeChangeSerializer( string tagName ) : base( tagName )
		{
		}


		/// <summary>
		/// Reads a Standard or Daylight change: Offset and Time, plus RelativeYearlyRecurrence or
		/// AbsoluteDate. Both of those write value.Item, so if both appear the later one overwrites
		/// the earlier.
		/// </summary>
		public override void ReadXmlSourceX( XmlReader source, ewsTimeChangeType value )
		{
			if( IsNullValue( source ) ) 
			{
				HandleWhitespace( source );
			}

			do 
			{
				if( source.NodeType == XmlNodeType.Element || source.NodeType == XmlNodeType.Attribute ) 
				{
					string Local = source.LocalName;
					switch( Local ) 
					{
						case "Offset":
							if(source.IsEmptyElement == false)
							{
								source.Read();
								string value2 = source.Value;
								value.Offset = value2;
							}
							break;

						case "RelativeYearlyRecurrence":
							_RelativeYearlyRecurrenceSerializer = RelativeYearlyRecurrenceSerializer.GetInstance( "RelativeYearlyRecurrence" );
							value.Item = _RelativeYearlyRecurrenceSerializer.ReadXmlSource( source.ReadSubtree() );
							SkipCurrent( source, "RelativeYearlyRecurrence" );
							break;

						case "AbsoluteDate":
							if(source.IsEmptyElement == false)
							{
								source.Read();
								string value2 = source.Value;
								value.Item = System.Convert.ToDateTime( value2 );
							}
							break;

						case "Time":
							if(source.IsEmptyElement == false)
							{
								source.Read();
								string value2 = source.Value;
								// Time goes through Convert.ToDateTime, so text holding only a
								// time of day is given the current date.
								value.Time = System.Convert.ToDateTime( value2 );
							}
							break;

						case "TimeZoneName":
							value.TimeZoneName = source.ReadContentAsString();
							break;
					}
				}

				if( _handleWhitespace ) HandleWhitespace( source );

			} while( xmlSequence( source ) );
		}
	}

	/// <remarks/>
	internal class TimeZoneDefinitionSerializer : XmlNodeSerializer<ewsTimeZoneDefinitionType>
	{
		private TimeZonePeriodSerializer _TimeZonePeriodSerializer;
		private TimeZoneTransitionsGroupSerializer _TimeZoneTransitionsGroupSerializer;

		public static TimeZoneDefinitionSerializer GetInstance( string tagName )
		{
			TimeZoneDefinitionSerializer obj = s_instances.Get<TimeZoneDefinitionSerializer>( tagName );
			if( obj == null )
			{
				obj = new TimeZoneDefinitionSerializer( tagName );
				s_instances.Add( obj );
			}
			return obj;
		}

		public TimeZoneDefinitionSerializer( string tagName ) : base( tagName )
		{
		}


		/// <summary>
		/// Periods and TransitionsGroups are wrapper elements whose children are gathered into
		/// arrays. Transitions is a single child object, and Id and Name come through
		/// ReadContentAsString.
		/// </summary>
		public override void ReadXmlSourceX( XmlReader source, ewsTimeZoneDefinitionType value )
		{
			if( IsNullValue( source ) ) 
			{
				HandleWhitespace( source );
			}

			do 
			{
				if( source.NodeType == XmlNodeType.Element || source.NodeType == XmlNodeType.Attribute ) 
				{
					string Local = source.LocalName;
					switch( Local ) 
					{
						case "Periods":
						{
							// The wrapper gets its own subtree reader, and each Period is read
							// from a further subtree of it, so one Period's reader cannot run past
							// that Period. The list is new each time, so a second Periods element
							// replaces the first array rather than extending it.
							XmlReader smartSource0 = source.ReadSubtree();
							System.Collections.Generic.
								List<ewsPeriodType> obj0 = new System.Collections.Generic.
								List<ewsPeriodType>();

							while( keepGoing( smartSource0 ) ) 
							{
								if( source.NodeType == XmlNodeType.Element ) 
								{
									string Local0 = smartSource0.LocalName;
									switch( Local0 ) 
									{
										case "Period":
											_TimeZonePeriodSerializer = TimeZonePeriodSerializer.GetInstance( "Period" );
											obj0.Add( _TimeZonePeriodSerializer.ReadXmlSource( smartSource0.ReadSubtree() ) );
											SkipCurrent( source, "Period" );
											break;
									}
								}
								// Whitespace handling here runs on the subtree reader after every
								// node, whether or not _handleWhitespace is set.
								HandleWhitespace( smartSource0 );
							}
							// With no Period children this becomes a zero-length array, not null;
							// two Period children give a length-2 array in document order.
							value.Periods = obj0.ToArray();
							break;
						}
						case "TransitionsGroups":
						{
							// Same collection scheme as Periods, with TransitionsGroup children
							// read by the transitions-group reader under the TransitionsGroup tag.
							XmlReader smartSource0 = source.ReadSubtree();
							System.Collections.Generic.
								List<ewsTransitionsType> obj0 = new System.Collections.Generic.
								List<ewsTransitionsType>();

							while( keepGoing( smartSource0 ) ) 
							{
								if( source.NodeType == XmlNodeType.Element ) 
								{
									string Local0 = smartSource0.LocalName;
									switch( Local0 ) 
									{
										case "TransitionsGroup":
											_TimeZoneTransitionsGroupSerializer = TimeZoneTransitionsGroupSerializer.GetInstance( "TransitionsGroup" );
											obj0.Add( _TimeZoneTransitionsGroupSerializer.ReadXmlSource( smartSource0.ReadSubtree() ) );
											SkipCurrent( source, "TransitionsGroup" );
											break;
									}
								}
								HandleWhitespace( smartSource0 );
							}
							value.TransitionsGroups = obj0.ToArray();
							break;
						}
						case "Transitions":
							// Same serializer class as for TransitionsGroups, cached separately
							// under the Transitions tag; the result is one object rather than an
							// array.
							_TimeZoneTransitionsGroupSerializer = TimeZoneTransitionsGroupSerializer.GetInstance( "Transitions" );
							value.Transitions = _TimeZoneTransitionsGroupSerializer.ReadXmlSource( source.ReadSubtree() );
							SkipCurrent( source, "Transitions" );
							break;

						case "Id":
							value.Id = source.ReadContentAsString();
							break;

						case "Name":
							value.Name = source.ReadContentAsString();
							break;
					}
				}

				if( _handleWhitespace ) HandleWhitespace( source );

			} while( xmlSequence( source ) );
		}
	}

	/// <remarks/>
	internal class TimeZonePeriodSerializer : XmlNodeSerializer<ewsPeriodType>
	{
		public static TimeZonePeriodSerializer GetInstance( string tagName )
		{
			TimeZonePeriodSerializer obj = s_instances.Get<TimeZonePeriodSerializer>( tagName );
			if( obj == null )
			{
				obj = new TimeZonePeriodSerializer( tagName );
				s_instances.Add( obj );
			}
			return obj;
		}

		public TimeZonePeriodSerializer( string tagName ) : base( tagName )
		{
		}


		/// <summary>
		/// All three fields are read with ReadContentAsString and kept as strings; Bias is not
		/// converted to a number or a duration.
		/// </summary>
		public override void ReadXmlSourceX( XmlReader source, ewsPeriodType value )
		{
			if( IsNullValue( source ) ) 
			{
				HandleWhitespace( source );
			}

			do 
			{
				if( source.NodeType == XmlNodeType.Element || source.NodeType == XmlNodeType.Attribute ) 
				{
					string Local = source.LocalName;
					switch( Local ) 
					{
						case "Bias":
							value.Bias = source.ReadContentAsString();
							break;

						case "Name":
							value.Name = source.ReadContentAsString();
							break;

						case "Id":
							value.Id = source.ReadContentAsString();
							break;
					}
				}

				if( _handleWhitespace ) HandleWhitespace( source );

			} while( xmlSequence( source ) );
		}
	}

	/// <remarks/>
	internal class TimeZoneTransitionsGroupSerializer : XmlNodeSerializer<ewsTransitionsType>
	{
		private TimeZoneAbsoluteDateTransitionSerializer _TimeZoneAbsoluteDateTransitionSerializer;
		private TimeZoneRecurringDayTransitionSerializer _TimeZoneRecurringDayTransitionSerializer;
		private TimeZoneRecurringDateTransitionSerializer _TimeZoneRecurringDateTransitionSerializer;
		private TimeZoneTransitionSerializer _TimeZoneTransitionSerializer;

		public static TimeZoneTransitionsGroupSerializer GetInstance( string tagName )
		{
			TimeZoneTransitionsGroupSerializer obj = s_instances.Get<TimeZoneTransitionsGroupSerializer>( tagName );
			if( obj == null )
			{
				obj = new TimeZoneTransitionsGroupSerializer( tagName );
				s_instances.Add( obj );
			}
			return obj;
		}

		public TimeZoneTransitionsGroupSerializer( string tagName ) : base( tagName )
		{
		}


		/// <summary>
		/// Collects every transition kind into one array in document order, whatever the element
		/// name, and reads Id alongside.
		/// </summary>
		public override void ReadXmlSourceX( XmlReader source, ewsTransitionsType value )
		{
			if( IsNullValue( source ) ) 
			{
				HandleWhitespace( source );
			}

			// Seeded with any Items already on the object, so new transitions are appended, not
			// substituted. With 1 existing item and XML holding two Transition elements and one
			// RecurringDayTransition, Items ends with 4 entries.
			System.Collections.Generic.
				List<ewsTransitionType> items0 = new System.Collections.Generic.
				List<ewsTransitionType>( value.Items == null ? new ewsTransitionType[] {  } : value.Items );

			do 
			{
				if( source.NodeType == XmlNodeType.Element || source.NodeType == XmlNodeType.Attribute ) 
				{
					string Local = source.LocalName;
					switch( Local ) 
					{
						case "AbsoluteDateTransition":
							// Each branch fetches the serializer under its element name and adds
							// the result to the single list, whose element type accepts all four
							// result types.
							_TimeZoneAbsoluteDateTransitionSerializer = TimeZoneAbsoluteDateTransitionSerializer.GetInstance( "AbsoluteDateTransition" );
							items0.
							Add( _TimeZoneAbsoluteDateTransitionSerializer.ReadXmlSource( source.ReadSubtree() ) );

							SkipCurrent( source, "AbsoluteDateTransition" );
							break;

						case "RecurringDayTransition":
							_TimeZoneRecurringDayTransitionSerializer = TimeZoneRecurringDayTransitionSerializer.GetInstance( "RecurringDayTransition" );
							items0.
							Add( _TimeZoneRecurringDayTransitionSerializer.ReadXmlSource( source.ReadSubtree() ) );

							SkipCurrent( source, "RecurringDayTransition" );
							break;

						case "RecurringDateTransition":
							_TimeZoneRecurringDateTransitionSerializer = TimeZoneRecurringDateTransitionSerializer.GetInstance( "RecurringDateTransition" );
							items0.
							Add( _TimeZoneRecurringDateTransitionSerializer.ReadXmlSource( source.ReadSubtree() ) );

							SkipCurrent( source, "RecurringDateTransition" );
							break;

						case "Transition":
							_TimeZoneTransitionSerializer = TimeZoneTransitionSerializer.GetInstance( "Transition" );
							items0.Add( _TimeZoneTransitionSerializer.ReadXmlSource( source.ReadSubtree() ) );
							SkipCurrent( source, "Transition" );
							break;

						case "Id":
							value.Id = source.ReadContentAsString();
							break;
					}
				}

				if( _handleWhitespace ) HandleWhitespace( source );

			} while( xmlSequence( source ) );

			// Written back only after the loop finishes, so if a nested read throws, Items keeps
			// its previous array.
			value.Items = items0.ToArray();
		}
	}

	/// <remarks/>
	internal class TimeZoneTransitionSerializer : XmlNodeSerializer<ewsTransitionType>
	{
		private TimeZoneToSerializer _TimeZoneToSerializer;

		public static TimeZoneTransitionSerializer GetInstance( string tagName )
		{
			TimeZoneTransitionSerializer obj = s_instances.Get<TimeZoneTransitionSerializer>( tagName );
			if( obj == null )
			{
				obj = new TimeZoneTransitionSerializer( tagName );
				s_instances.Add( obj );
			}
			return obj;
		}

		public TimeZoneTransitionSerializer( string tagName ) : base( tagName )
		{
		}


		/// <summary>
		/// Reads only the To child. Derived transition readers call this method with their own
		/// objects, so To is set on them.
		/// </summary>
		public override void ReadXmlSourceX( XmlReader source, ewsTransitionType value )
		{
			if( IsNullValue( source ) ) 
			{
				HandleWhitespace( source );
			}

			do 
			{
				if( source.NodeType == XmlNodeType.Element || source.NodeType == XmlNodeType.Attribute ) 
				{
					string Local = source.LocalName;
					switch( Local ) 
					{
						case "To":
							_TimeZoneToSerializer = TimeZoneToSerializer.GetInstance( "To" );
							value.To = _TimeZoneToSerializer.ReadXmlSource( source.ReadSubtree() );
							SkipCurrent( source, "To" );
							break;
					}
				}

				if( _handleWhitespace ) HandleWhitespace( source );

			} while( xmlSequence( source ) );
		}
	}

	/// <remarks/>
	internal class TimeZoneAbsoluteDateTransitionSerializer : XmlNodeSerializer<ewsAbsoluteDateTransitionType>
	{
		private TimeZoneTransitionSerializer _TimeZoneTransitionSerializer;

		public static TimeZoneAbsoluteDateTransitionSerializer GetInstance( string tagName )
		{
			TimeZoneAbsoluteDateTransitionSerializer obj = s_instances.Get<TimeZoneAbsoluteDateTransitionSerializer>( tagName );
			if( obj == null )
			{
				obj = new TimeZoneAbsoluteDateTransitionSerializer( tagName );
				s_instances.Add( obj );
			}
			return obj;
		}

		public TimeZoneAbsoluteDateTransitionSerializer( string tagName ) : base( tagName )
		{
			// Null-tag instance, used only to fill the inherited To field through ReadXmlSourceX.
			_TimeZoneTransitionSerializer = TimeZoneTransitionSerializer.GetInstance( null );
		}


		public override void ReadXmlSourceX( XmlReader source, ewsAbsoluteDateTransitionType value )
		{
			if( IsNullValue( source ) ) 
			{
				HandleWhitespace( source );
			}

			do 
			{
				if( source.NodeType == XmlNodeType.Element || source.NodeType == XmlNodeType.Attribute ) 
				{
					string Local = source.LocalName;
					switch( Local ) 
					{
						// DateTime of the absolute transition; other names, such as To, go to the
						// base reader below.
						case "DateTime":
							if(source.IsEmptyElement == false)
							{
								source.Read();
								string value2 = source.Value;
								value.DateTime = System.Convert.ToDateTime( value2 );
							}
							break;

						default:
							// Strange element in this context...
							_TimeZoneTransitionSerializer.ReadXmlSourceX( source, value );
							break;
					}
				}

				if( _handleWhitespace ) HandleWhitespace( source );

			} while( xmlSequence( source ) );
		}
	}

	/// <remarks/>
	internal class TimeZoneToSerializer : XmlNodeSerializer<ewsTransitionTargetType>
	{
		public static TimeZoneToSerializer GetInstance( string tagName )
		{
			TimeZoneToSerializer obj = s_instances.Get<TimeZoneToSerializer>( tagName );
			if( obj == null )
			{
				obj = new TimeZoneToSerializer( tagName );
				s_instances.Add( obj );
			}
			return obj;
		}

		public TimeZoneToSerializer( string tagName ) : base( tagName )
		{
		}


		/// <summary>
		/// Reads the transition target: Kind via ReadContentAsString, converted by
		/// ewsTransitionTargetTypeSerializer.FromString, and the element's text as Value.
		/// </summary>
		public override void ReadXmlSourceX( XmlReader source, ewsTransitionTargetType value )
		{
			if( IsNullValue( source ) ) 
			{
				HandleWhitespace( source );
			}

			do 
			{
				if( source.NodeType == XmlNodeType.Element || source.NodeType == XmlNodeType.Attribute ) 
				{
					string Local = source.LocalName;
					switch( Local ) 
					{
						case "Kind":
							string value2 = source.ReadContentAsString();
							value.Kind = ewsTransitionTargetTypeSerializer.FromString( value2 );
							break;
					}
				}

				// Checked outside the switch so text is captured whatever node precedes it. Only
				// Text nodes count, and a later Text node overwrites an earlier one.
				if( source.NodeType == XmlNodeType.Text )
				{
					value.Value = source.Value;
				}

				if( _handleWhitespace ) HandleWhitespace( source );

			} while( xmlSequence( source ) );
		}
	}

	/// <remarks/>
	internal class TimeZoneRecurringTransitionSerializer : XmlNodeSerializer
	{
		private TimeZoneTransitionSerializer _TimeZoneTransitionSerializer;

		public static TimeZoneRecurringTransitionSerializer GetInstance( string tagName )
		{
			TimeZoneRecurringTransitionSerializer obj = s_instances.Get<TimeZoneRecurringTransitionSerializer>( tagName );
			if( obj == null )
			{
				obj = new TimeZoneRecurringTransitionSerializer( tagName );
				s_instances.Add( obj );
			}
			return obj;
		}

		public TimeZoneRecurringTransitionSerializer( string tagName ) : base( tagName )
		{
			_TimeZoneTransitionSerializer = TimeZoneTransitionSerializer.GetInstance( null );
		}


		/// <summary>
		/// Shared by the recurring day and date transition readers. TimeOffset is kept as raw text
		/// and Month is parsed as an integer. Anything else, such as To, goes to the base
		/// transition reader with the same object.
		/// </summary>
		public void ReadRecurringTransition( XmlReader source, ewsRecurringTimeTransitionType value )
		{
			if( IsNullValue( source ) ) 
			{
				HandleWhitespace( source );
			}

			do 
			{
				if( source.NodeType == XmlNodeType.Element || source.NodeType == XmlNodeType.Attribute ) 
				{
					string Local = source.LocalName;
					switch( Local ) 
					{
						case "TimeOffset":
							if(source.IsEmptyElement == false)
							{
								source.Read();
								string value2 = source.Value;
								value.TimeOffset = value2;
							}
							break;

						case "Month":
							if(source.IsEmptyElement == false)
							{
								source.Read();
								string value2 = source.Value;
								// No range check is made: "3" gives 3, and "13" would be stored as
								// 13.
								value.Month = System.Convert.ToInt32( value2 );
							}
							break;

						default:
							// Strange element in this context...
							_TimeZoneTransitionSerializer.ReadXmlSourceX( source, value );
							break;
					}
				}

				if( _handleWhitespace ) HandleWhitespace( source );

			} while( xmlSequence( source ) );
		}
	}

	/// <remarks/>
	internal class TimeZoneRecurringDayTransitionSerializer : XmlNodeSerializer<ewsRecurringDayTransitionType>
	{
		private TimeZoneRecurringTransitionSerializer _TimeZoneRecurringTransitionSerializer;

		public static TimeZoneRecurringDayTransitionSerializer GetInstance( string tagName )
		{
			TimeZoneRecurringDayTransitionSerializer obj = s_instances.Get<TimeZoneRecurringDayTransitionSerializer>( tagName );
			if( obj == null )
			{
				obj = new TimeZoneRecurringDayTransitionSerializer( tagName );
				s_instances.Add( obj );
			}
			return obj;
		}

		public TimeZoneRecurringDayTransitionSerializer( string tagName ) : base( tagName )
		{
			_TimeZoneRecurringTransitionSerializer = TimeZoneRecurringTransitionSerializer.GetInstance( null );
		}


		/// <summary>
		/// Adds DayOfWeek, kept as raw text rather than converted through an enum serializer as
		/// DaysOfWeekSerializer does, and Occurrence as an integer. Other names fall back to
		/// ReadRecurringTransition, which in turn falls back to the base transition reader.
		/// </summary>
		public override void ReadXmlSourceX( XmlReader source, ewsRecurringDayTransitionType value )
		{
			if( IsNullValue( source ) ) 
			{
				HandleWhitespace( source );
			}

			do 
			{
				if( source.NodeType == XmlNodeType.Element || source.NodeType == XmlNodeType.Attribute ) 
				{
					string Local = source.LocalName;
					switch( Local ) 
					{
						case "DayOfWeek":
							if(source.IsEmptyElement == false)
							{
								source.Read();
								string value2 = source.Value;
								value.DayOfWeek = value2;
							}
							break;

						case "Occurrence":
							if(source.IsEmptyElement == false)
							{
								source.Read();
								string value2 = source.Value;
								value.Occurrence = System.Convert.ToInt32( value2 );
							}
							break;

						default:
							// Strange element in this context...
							_TimeZoneRecurringTransitionSerializer.ReadRecurringTransition( source, value );
							break;
					}
				}

				if( _handleWhitespace ) HandleWhitespace( source );

			} while( xmlSequence( source ) );
		}
	}

	/// <remarks/>
	internal class TimeZoneRecurringDateTransitionSerializer : XmlNodeSerializer<ewsRecurringDateTransitionType>
	{
		private TimeZoneRecurringTransitionSerializer _TimeZoneRecurringTransitionSerializer;

		public static TimeZoneRecurringDateTransitionSerializer GetInstance( string tagName )
		{
			TimeZoneRecurringDateTransitionSerializer obj = s_instances.Get<TimeZoneRecurringDateTransitionSerializer>( tagName );
			if( obj == null )
			{
				obj = new TimeZoneRecurringDateTransitionSerializer( tagName );
				s_instances.Add( obj );
			}
			return obj;
		}

		public TimeZoneRecurringDateTransitionSerializer( string tagName ) : base( tagName )
		{
			_TimeZoneRecurringTransitionSerializer = TimeZoneRecurringTransitionSerializer.GetInstance( null );
		}


		public override void ReadXmlSourceX( XmlReader source, ewsRecurringDateTransitionType value )
		{
			if( IsNullValue( source ) ) 
			{
				HandleWhitespace( source );
			}

			do 
			{
				if( source.NodeType == XmlNodeType.Element || source.NodeType == XmlNodeType.Attribute ) 
				{
					string Local = source.LocalName;
					switch( Local ) 
					{
						case "Day":
							if(source.IsEmptyElement == false)
							{
								source.Read();
								string value2 = source.Value;
								// Parsed like Month, with no range check; "15" gives 15.
								value.Day = System.Convert.ToInt32( value2 );
							}
							break;

						default:
							// Strange element in this context...
							_TimeZoneRecurringTransitionSerializer.ReadRecurringTransition( source, value );
							break;
					}
				}

				if( _handleWhitespace ) HandleWhitespace( source );

			} while( xmlSequence( source ) );
		}
	}

	/// <remarks/>
	internal class PhysicalAddressSerializer : XmlNodeSerializer<ewsPhysicalAddressType>
	{
		private PostalAddressSerializer _PostalAddressSerializer;

		public static PhysicalAddressSerializer GetInstance( string tagName )
		{
			PhysicalAddressSerializer obj = s_instances.Get<PhysicalAddressSerializer>( tagName );
			if( obj == null )
			{
				obj = new PhysicalAddressSerializer( tagName );
				s_instances.Add( obj );
			}
			return obj;
		}

		public PhysicalAddressSerializer( string tagName ) : base( tagName )
		{
		}


		/// <summary>
		/// Reads DisplayName and Annotation as text and the PostalAddress child through its own
		/// cached serializer. There is no fallback branch, so other names have no effect here.
		/// </summary>
		public override void ReadXmlSourceX( XmlReader source, ewsPhysicalAddressType value )
		{
			if( IsNullValue( source ) ) 
			{
				HandleWhitespace( source );
			}

			do 
			{
				if( source.NodeType == XmlNodeType.Element || source.NodeType == XmlNodeType.Attribute ) 
				{
					string Local = source.LocalName;
					switch( Local ) 
					{
						case "DisplayName":
							if(source.IsEmptyElement == false)
							{
								source.Read();
								string value2 = source.Value;
								value.DisplayName = value2;
							}
							break;

						case "Annotation":
							if(source.IsEmptyElement == false)
							{
								source.Read();
								string value2 = source.Value;
								value.Annotation = value2;
							}
							break;

						case "PostalAddress":
							_PostalAddressSerializer = PostalAddressSerializer.GetInstance( "PostalAddress" );
							value.PostalAddress = _PostalAddressSerializer.ReadXmlSource( source.ReadSubtree() );
							SkipCurrent( source, "PostalAddress" );
							break;
					}
				}

				if( _handleWhitespace ) HandleWhitespace( source );

			} while( xmlSequence( source ) );
		}
	}
#pragma warning restore 1591
}
