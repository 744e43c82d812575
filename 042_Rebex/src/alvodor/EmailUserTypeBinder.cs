/*
 * Writes an email user as Name and UserId string elements, in that order, inside an optional
 * wrapper element. MeetingSuggestionTypeBinder and TaskSuggestionTypeBinder call it under the
 * element name "EmailUser" for each attendee or assignee.
 */
using System.Net.Mail;
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Security.Certificates;

namespace alvodor
{
	internal class EmailUserTypeBinder : nchqh<sigta>
	{
		// no binding member

		public static EmailUserTypeBinder GetInstance(string elementName, string ns)
		{
			// Called with "EmailUser" and the types namespace, the key becomes that namespace URI
			// followed by "/EmailUser".
			EmailUserTypeBinder binder = cilai./*Tools*/uohqr<EmailUserTypeBinder>(ns + "/" + elementName);
			if (binder == null)
			{
				binder = new EmailUserTypeBinder(elementName, ns);
				cilai./*Tools*/mmgtf(binder);
			}
			return binder;
		}

		public EmailUserTypeBinder(string elementName, string ns) : base(elementName, ns)
		{
		}

		public override void jsriw/*Write*/(System.Xml.XmlWriter writer, sigta value)
		{
			if (this.uhbjz /*loadedRootElementName*/ != null)
			{
				writer.WriteStartElement(ugqqb/*StringTools*/.kaynr(this.tjnea /*loadedRootNs*/), this.uhbjz /*loadedRootElementName*/, this.tjnea /*loadedRootNs*/);
			}
			// Both strings go through nvzew.ahnxp with the same bitfo.rnoyk argument, so how a
			// null Name or UserId is rendered is decided there.
			nvzew/*MyTools*/.ahnxp/*writeString*/(writer, value.tkycm /*Name*/, "Name", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo/*NillableHandling*/.rnoyk);
			nvzew/*MyTools*/.ahnxp/*writeString*/(writer, value.dtjcm /*UserId*/, "UserId", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo/*NillableHandling*/.rnoyk);
			if (this.uhbjz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
