/*
 * Writes a people-insights value as up to seven optional list containers, in the order Addresses,
 * MeetingSuggestions, TaskSuggestions, EmailAddresses, Contacts, Urls and PhoneNumbers, inside an
 * optional wrapper. Each container appears only when its list is non-null and holds one child
 * element per item, produced by a binder looked up under a fixed element name in the types
 * namespace. The constructor resolves nothing; each item binder is fetched during the write and
 * stored in its field, which is reassigned on every item.
 */
using System.Net.Mail;
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Security.Certificates;

namespace alvodor
{
	internal class PeopleInsightsTypeBinder : nchqh<bihjz>
	{
		// arrays member
		private AddressEntityTypeBinder addressEntityBinder;
		// arrays member
		private MeetingSuggestionTypeBinder meetingSuggestionBinder;
		// arrays member
		private TaskSuggestionTypeBinder taskSuggestionBinder;
		// arrays member
		private yuauw /*EmailAddressEntityTypeBinder*/ emailAddressEntityBinder;
		// arrays member
		private ContactTypeBinder contactBinder;
		// arrays member
		private ujvbp /*UrlEntityTypeBinder*/ urlEntityBinder;
		// arrays member
		private PhonesTypeBinder phoneBinder;

		public static PeopleInsightsTypeBinder GetInstance(string elementName, string ns)
		{
			PeopleInsightsTypeBinder binder = cilai./*Tools*/uohqr<PeopleInsightsTypeBinder>(ns + "/" + elementName);
			if (binder == null)
			{
				binder = new PeopleInsightsTypeBinder(elementName, ns);
				cilai./*Tools*/mmgtf(binder);
			}
			return binder;
		}

		public PeopleInsightsTypeBinder(string elementName, string ns) : base(elementName, ns)
		{
		}

		public override void jsriw/*Write*/(System.Xml.XmlWriter writer, bihjz value)
		{
			if (this.uhbjz /*loadedRootElementName*/ != null)
			{
				writer.WriteStartElement(ugqqb/*StringTools*/.kaynr(this.tjnea /*loadedRootNs*/), this.uhbjz /*loadedRootElementName*/, this.tjnea /*loadedRootNs*/);
			}
			// If lnqbf is null the Addresses element is skipped; if it holds two entries, two
			// AddressEntity elements are written between the Addresses start and end tags, and an
			// empty list gives an empty Addresses element.
			if (value.lnqbf != null)
			{
				writer.WriteStartElement("t", "Addresses", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (cyasw p in value.lnqbf)
				{
					// Requested under the name AddressEntity, so the key is the types namespace
					// URI followed by "/AddressEntity".
					addressEntityBinder = AddressEntityTypeBinder.GetInstance("AddressEntity", "http://schemas.microsoft.com/exchange/services/2006/types");
					addressEntityBinder.jsriw/*Write*/(writer, p);
				}
				writer.WriteEndElement();
			}
			if (value.qgbua != null)
			{
				writer.WriteStartElement("t", "MeetingSuggestions", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (lkrgf p in value.qgbua)
				{
					meetingSuggestionBinder = MeetingSuggestionTypeBinder.GetInstance("MeetingSuggestion", "http://schemas.microsoft.com/exchange/services/2006/types");
					meetingSuggestionBinder.jsriw/*Write*/(writer, p);
				}
				writer.WriteEndElement();
			}
			if (value.wrgkf != null)
			{
				writer.WriteStartElement("t", "TaskSuggestions", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (irpzp p in value.wrgkf)
				{
					taskSuggestionBinder = TaskSuggestionTypeBinder.GetInstance("TaskSuggestion", "http://schemas.microsoft.com/exchange/services/2006/types");
					taskSuggestionBinder.jsriw/*Write*/(writer, p);
				}
				writer.WriteEndElement();
			}
			if (value.axlgg != null)
			{
				writer.WriteStartElement("t", "EmailAddresses", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (iluoa p in value.axlgg)
				{
					// This loop and the Urls loop below look up their binders through yuauw.bzhwj
					// and ujvbp.mtrfw, with the element names EmailAddressEntity and UrlEntity.
					emailAddressEntityBinder = yuauw /*EmailAddressEntityTypeBinder*/.bzhwj("EmailAddressEntity", "http://schemas.microsoft.com/exchange/services/2006/types");
					emailAddressEntityBinder.jsriw/*Write*/(writer, p);
				}
				writer.WriteEndElement();
			}
			if (value.fnphw != null)
			{
				writer.WriteStartElement("t", "Contacts", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (wbgkt p in value.fnphw)
				{
					contactBinder = ContactTypeBinder.GetInstance("Contact", "http://schemas.microsoft.com/exchange/services/2006/types");
					contactBinder.jsriw/*Write*/(writer, p);
				}
				writer.WriteEndElement();
			}
			if (value.mgpmn != null)
			{
				writer.WriteStartElement("t", "Urls", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (orvrq p in value.mgpmn)
				{
					urlEntityBinder = ujvbp /*UrlEntityTypeBinder*/.mtrfw("UrlEntity", "http://schemas.microsoft.com/exchange/services/2006/types");
					urlEntityBinder.jsriw/*Write*/(writer, p);
				}
				writer.WriteEndElement();
			}
			if (value.kykaz != null)
			{
				writer.WriteStartElement("t", "PhoneNumbers", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (twqxr p in value.kykaz)
				{
					// Phones here go through PhonesTypeBinder, which writes Position elements
					// ahead of the phone strings, rather than PhoneTypeTypeBinder used by
					// ContactTypeBinder; both are requested under the name Phone.
					phoneBinder = PhonesTypeBinder.GetInstance("Phone", "http://schemas.microsoft.com/exchange/services/2006/types");
					phoneBinder.jsriw/*Write*/(writer, p);
				}
				writer.WriteEndElement();
			}
			if (this.uhbjz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
