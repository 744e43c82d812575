/*
 * Writes a meeting suggestion: Position elements from the suggestion binder, an optional Attendees
 * container of EmailUser elements, Location, Subject and MeetingString strings, then StartTime and
 * EndTime only when their flags are set, inside an optional wrapper. PeopleInsightsTypeBinder
 * writes each of its MeetingSuggestions items through this binder.
 */
using System.Net.Mail;
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Security.Certificates;

namespace alvodor
{
	internal class MeetingSuggestionTypeBinder : nchqh<lkrgf>
	{
		private AbstractBaseSuggestionTypeBinder suggestionBinder;
		// arrays member
		private EmailUserTypeBinder emailUserBinder;

		public static MeetingSuggestionTypeBinder GetInstance(string elementName, string ns)
		{
			MeetingSuggestionTypeBinder binder = cilai./*Tools*/uohqr<MeetingSuggestionTypeBinder>(ns + "/" + elementName);
			if (binder == null)
			{
				binder = new MeetingSuggestionTypeBinder(elementName, ns);
				cilai./*Tools*/mmgtf(binder);
			}
			return binder;
		}

		public MeetingSuggestionTypeBinder(string elementName, string ns) : base(elementName, ns)
		{
			this.suggestionBinder = AbstractBaseSuggestionTypeBinder.GetInstance(null, ns);
		}

		public override void jsriw/*Write*/(System.Xml.XmlWriter writer, lkrgf value)
		{
			if (this.uhbjz /*loadedRootElementName*/ != null)
			{
				writer.WriteStartElement(ugqqb/*StringTools*/.kaynr(this.tjnea /*loadedRootNs*/), this.uhbjz /*loadedRootElementName*/, this.tjnea /*loadedRootNs*/);
			}
			
			suggestionBinder.jsriw/*Write*/(writer, value);
			// A null list leaves out Attendees entirely; an empty list still writes an empty
			// Attendees element.
			if (value.mbuss != null)
			{
				writer.WriteStartElement("t", "Attendees", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (sigta p in value.mbuss)
				{
					// Each attendee becomes one EmailUser element, using the binder looked up
					// under that fixed name in the types namespace.
					emailUserBinder = EmailUserTypeBinder.GetInstance("EmailUser", "http://schemas.microsoft.com/exchange/services/2006/types");
					emailUserBinder.jsriw/*Write*/(writer, p);
				}
				writer.WriteEndElement();
			}
			// Location, Subject and MeetingString always follow the attendees, in this order.
			nvzew/*MyTools*/.ahnxp/*writeString*/(writer, value.fvzbt /*Location*/, "Location", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo/*NillableHandling*/.rnoyk);
			nvzew/*MyTools*/.ahnxp/*writeString*/(writer, value.zdmsi /*Subject*/, "Subject", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo/*NillableHandling*/.rnoyk);
			nvzew/*MyTools*/.ahnxp/*writeString*/(writer, value.ssbec /*MeetingString*/, "MeetingString", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo/*NillableHandling*/.rnoyk);
			// StartTime is written only when yeove is true, so an unset time is left out rather
			// than written as whatever saumy holds; EndTime follows the same rule with uhikw.
			if (value.yeove /*StartTimeSpecified*/)
			{
				nvzew/*MyTools*/.alceg/*writeDateTime*/(writer, value.saumy /*StartTime*/, "StartTime", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo/*NillableHandling*/.rnoyk);
			}
			if (value.uhikw /*EndTimeSpecified*/)
			{
				nvzew/*MyTools*/.alceg/*writeDateTime*/(writer, value.kejdy /*EndTime*/, "EndTime", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo/*NillableHandling*/.rnoyk);
			}
			if (this.uhbjz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
