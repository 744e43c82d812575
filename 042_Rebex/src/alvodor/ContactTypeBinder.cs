/*
 * Writes a contact suggestion in a fixed order: Position elements from the suggestion binder,
 * PersonName and BusinessName strings, four optional list containers (PhoneNumbers, Urls,
 * EmailAddresses, Addresses), and finally ContactString, inside an optional wrapper. Each list
 * container is opened with prefix "t" only when its list is non-null and closed after its items.
 * Phone entries go through PhoneTypeTypeBinder under the element name "Phone"; the other three
 * lists hold plain strings written one element per item.
 */
using System.Net.Mail;
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Security.Certificates;

namespace alvodor
{
	internal class ContactTypeBinder : nchqh<wbgkt>
	{
		private AbstractBaseSuggestionTypeBinder suggestionBinder;
		// arrays member
		private PhoneTypeTypeBinder phoneBinder;

		public static ContactTypeBinder GetInstance(string elementName, string ns)
		{
			ContactTypeBinder binder = cilai./*Tools*/uohqr<ContactTypeBinder>(ns + "/" + elementName);
			if (binder == null)
			{
				binder = new ContactTypeBinder(elementName, ns);
				cilai./*Tools*/mmgtf(binder);
			}
			return binder;
		}

		public ContactTypeBinder(string elementName, string ns) : base(elementName, ns)
		{
			// Every suggestion-based binder here asks for the key ns + "/", so once one instance
			// is registered, cilai.uohqr can hand that same instance to the others.
			this.suggestionBinder = AbstractBaseSuggestionTypeBinder.GetInstance(null, ns);
		}

		public override void jsriw/*Write*/(System.Xml.XmlWriter writer, wbgkt value)
		{
			if (this.uhbjz /*loadedRootElementName*/ != null)
			{
				writer.WriteStartElement(ugqqb/*StringTools*/.kaynr(this.tjnea /*loadedRootNs*/), this.uhbjz /*loadedRootElementName*/, this.tjnea /*loadedRootNs*/);
			}
			
			suggestionBinder.jsriw/*Write*/(writer, value);
			nvzew/*MyTools*/.ahnxp/*writeString*/(writer, value.rlduv /*PersonName*/, "PersonName", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo/*NillableHandling*/.rnoyk);
			nvzew/*MyTools*/.ahnxp/*writeString*/(writer, value.dfcvr /*BusinessName*/, "BusinessName", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo/*NillableHandling*/.rnoyk);
			// A null list omits the container entirely, while an empty list still writes an empty
			// PhoneNumbers element.
			if (value.whuff != null)
			{
				writer.WriteStartElement("t", "PhoneNumbers", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (rddhf p in value.whuff)
				{
					// Looked up with the fixed name "Phone", so each phone becomes its own Phone
					// element inside PhoneNumbers.
					phoneBinder = PhoneTypeTypeBinder.GetInstance("Phone", "http://schemas.microsoft.com/exchange/services/2006/types");
					phoneBinder.jsriw/*Write*/(writer, p);
				}
				writer.WriteEndElement();
			}
			if (value.xahqa != null)
			{
				writer.WriteStartElement("t", "Urls", "http://schemas.microsoft.com/exchange/services/2006/types");
				// Each URL string becomes one Url element; the EmailAddresses and Addresses loops
				// below follow the same pattern with EmailAddress and Address.
				foreach (string p in value.xahqa)
				{
					nvzew/*MyTools*/.ahnxp/*writeString*/(writer, p, "Url", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo/*NillableHandling*/.rnoyk);
				}
				writer.WriteEndElement();
			}
			if (value.infji != null)
			{
				writer.WriteStartElement("t", "EmailAddresses", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (string p in value.infji)
				{
					nvzew/*MyTools*/.ahnxp/*writeString*/(writer, p, "EmailAddress", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo/*NillableHandling*/.rnoyk);
				}
				writer.WriteEndElement();
			}
			if (value.uxnig != null)
			{
				writer.WriteStartElement("t", "Addresses", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (string p in value.uxnig)
				{
					nvzew/*MyTools*/.ahnxp/*writeString*/(writer, p, "Address", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo/*NillableHandling*/.rnoyk);
				}
				writer.WriteEndElement();
			}
			// ContactString comes after all the list containers, so it is the last child written.
			nvzew/*MyTools*/.ahnxp/*writeString*/(writer, value.viaqs /*ContactString*/, "ContactString", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo/*NillableHandling*/.rnoyk);
			if (this.uhbjz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
