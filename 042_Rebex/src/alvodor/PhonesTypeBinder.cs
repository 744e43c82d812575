/*
 * Writes a phone suggestion: Position elements from the suggestion binder, then
 * OriginalPhoneString, PhoneString and Type strings, inside an optional wrapper.
 * PeopleInsightsTypeBinder writes each PhoneNumbers item through it under the element name
 * "Phone".
 */
using System;
using System.Net.Mail;
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Security.Certificates;

namespace alvodor
{
	internal class PhonesTypeBinder : nchqh<twqxr>
	{
		private AbstractBaseSuggestionTypeBinder suggestionBinder;

		public static PhonesTypeBinder GetInstance(string elementName, string ns)
		{
			PhonesTypeBinder binder = cilai./*Tools*/uohqr<PhonesTypeBinder>(ns + "/" + elementName);
			if (binder == null)
			{
				binder = new PhonesTypeBinder(elementName, ns);
				cilai./*Tools*/mmgtf(binder);
			}
			return binder;
		}

		public PhonesTypeBinder(string elementName, string ns) : base(elementName, ns)
		{
			// Obtained once with a null element name, so its Position elements are written inline
			// without a separate wrapper of their own.
			this.suggestionBinder = AbstractBaseSuggestionTypeBinder.GetInstance(null, ns);
		}

		public override void jsriw/*Write*/(System.Xml.XmlWriter writer, twqxr value)
		{
			if (this.uhbjz /*loadedRootElementName*/ != null)
			{
				writer.WriteStartElement(ugqqb/*StringTools*/.kaynr(this.tjnea /*loadedRootNs*/), this.uhbjz /*loadedRootElementName*/, this.tjnea /*loadedRootNs*/);
			}
			
			// Runs first so the Position elements precede the three phone strings.
			suggestionBinder.jsriw/*Write*/(writer, value);
			nvzew/*MyTools*/.ahnxp/*writeString*/(writer, value.vboyq /*OriginalPhoneString*/, "OriginalPhoneString", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo/*NillableHandling*/.rnoyk);
			nvzew/*MyTools*/.ahnxp/*writeString*/(writer, value.iwcax /*PhoneString*/, "PhoneString", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo/*NillableHandling*/.rnoyk);
			nvzew/*MyTools*/.ahnxp/*writeString*/(writer, value.ehvyl /*Type*/, "Type", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo/*NillableHandling*/.rnoyk);
			if (this.uhbjz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
