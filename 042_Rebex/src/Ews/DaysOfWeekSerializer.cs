/*
 * Fills an ewsDaysOfWeekType from XML. DaysOfWeek and DayOfWeekIndex text is converted through
 * their enum serializers. Every other element name goes, with the same reader and object, to the
 * shared IntervalRecurrenceSerializer, so inherited fields are read in place. Instances are cached
 * per tag name through GetInstance.
 */
using System;
using System.Xml;
using System.Xml.Serialization;



namespace ews
{
#pragma warning disable 1591
	/// <remarks/>
	internal class DaysOfWeekSerializer : XmlNodeSerializer<ewsDaysOfWeekType>
	{
		private IntervalRecurrenceSerializer _IntervalRecurrenceSerializer;

		public static DaysOfWeekSerializer GetInstance( string tagName )
		{
			DaysOfWeekSerializer obj = s_instances.Get<DaysOfWeekSerializer>( tagName );
			if( obj == null )
			{
				obj = new DaysOfWeekSerializer( tagName );
				s_instances.Add( obj );
			}
			return obj;
		}

		public DaysOfWeekSerializer( string tagName ) : base( tagName )
		{
			_IntervalRecurrenceSerializer = IntervalRecurrenceSerializer.GetInstance( null );
		}


		public override void ReadXmlSourceX( XmlReader source, ewsDaysOfWeekType value )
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
						case "DaysOfWeek":
							// An empty element such as <DaysOfWeek/> has no text node, so the
							// property keeps its prior value. Otherwise Read steps onto the child
							// text and Value supplies it.
							if(source.IsEmptyElement == false)
							{
								source.Read();
								string value2 = source.Value;
								value.DaysOfWeek = ewsDaysOfWeekTypeSerializer.FromString( value2 );
							}
							break;

						case "DayOfWeekIndex":
							if(source.IsEmptyElement == false)
							{
								source.Read();
								string value2 = source.Value;
								value.DayOfWeekIndex = ewsDayOfWeekIndexTypeSerializer.FromString( value2 );
							}
							break;


						default:
							// Strange element in this context...
							_IntervalRecurrenceSerializer.ReadIntervalRecurrence( source, value );
							break;
					}
				}

				if( _handleWhitespace ) HandleWhitespace( source );

			} while( xmlSequence( source ) );
		}
	}
#pragma warning restore 1591
}
