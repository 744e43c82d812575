/*
 * Writes an address entity as XML: the suggestion binder's Position elements first, then one
 * "Address" string element, all inside an optional wrapper element. The suggestion binder is
 * fetched once in the constructor and reused for every value written.
 */
using System.Net.Mail;
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Security.Certificates;

namespace alvodor
{
	internal class AddressEntityTypeBinder : nchqh<cyasw>
	{
		private AbstractBaseSuggestionTypeBinder suggestionBinder;

		public static AddressEntityTypeBinder GetInstance(string elementName, string ns)
		{
			AddressEntityTypeBinder binder = cilai./*Tools*/uohqr<AddressEntityTypeBinder>(ns + "/" + elementName);
			if (binder == null)
			{
				binder = new AddressEntityTypeBinder(elementName, ns);
				cilai./*Tools*/mmgtf(binder);
			}
			return binder;
		}

		public AddressEntityTypeBinder(string elementName, string ns) : base(elementName, ns)
		{
			// With a null element name the lookup key is just ns followed by a slash, because C#
			// string concatenation treats null as empty.
			this.suggestionBinder = AbstractBaseSuggestionTypeBinder.GetInstance(null, ns);
		}

		public override void jsriw/*Write*/(System.Xml.XmlWriter writer, cyasw value)
		{
			if (this.uhbjz /*loadedRootElementName*/ != null)
			{
				writer.WriteStartElement(ugqqb/*StringTools*/.kaynr(this.tjnea /*loadedRootNs*/), this.uhbjz /*loadedRootElementName*/, this.tjnea /*loadedRootNs*/);
			}
			
			// Called before the Address element so the Position elements come first in the written
			// order.
			suggestionBinder.jsriw/*Write*/(writer, value);
			nvzew/*MyTools*/.ahnxp/*writeString*/(writer, value.cbgir /*Address*/, "Address", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo/*NillableHandling*/.rnoyk);

			if (this.uhbjz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
