/*
 * Writes a phone entry as OriginalPhoneString, PhoneString and Type string elements, in that
 * order, inside an optional wrapper. ContactTypeBinder uses it for each item of its PhoneNumbers
 * list under the element name "Phone".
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
	internal class PhoneTypeTypeBinder : nchqh<rddhf>
	{
		// no binding member

		public static PhoneTypeTypeBinder GetInstance(string elementName, string ns)
		{
			// For the call from ContactTypeBinder the key is the types namespace URI followed by
			// "/Phone".
			PhoneTypeTypeBinder binder = cilai./*Tools*/uohqr<PhoneTypeTypeBinder>(ns + "/" + elementName);
			if (binder == null)
			{
				binder = new PhoneTypeTypeBinder(elementName, ns);
				cilai./*Tools*/mmgtf(binder);
			}
			return binder;
		}

		public PhoneTypeTypeBinder(string elementName, string ns) : base(elementName, ns)
		{
		}

		public override void jsriw/*Write*/(System.Xml.XmlWriter writer, rddhf value)
		{
			if (this.uhbjz /*loadedRootElementName*/ != null)
			{
				writer.WriteStartElement(ugqqb/*StringTools*/.kaynr(this.tjnea /*loadedRootNs*/), this.uhbjz /*loadedRootElementName*/, this.tjnea /*loadedRootNs*/);
			}
			nvzew/*MyTools*/.ahnxp/*writeString*/(writer, value.zsgyb /*OriginalPhoneString*/, "OriginalPhoneString", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo/*NillableHandling*/.rnoyk);
			nvzew/*MyTools*/.ahnxp/*writeString*/(writer, value.txacg /*PhoneString*/, "PhoneString", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo/*NillableHandling*/.rnoyk);
			// Type is written as a plain string through ahnxp, not through the enum writer.
			nvzew/*MyTools*/.ahnxp/*writeString*/(writer, value.ipslu /*Type*/, "Type", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo/*NillableHandling*/.rnoyk);
			if (this.uhbjz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
