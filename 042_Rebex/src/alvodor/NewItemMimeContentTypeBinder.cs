/*
 * Writes new-item MIME content by handing the value to messageBinder.nddzx, optionally inside a
 * wrapper element. ItemChangeDescriptionTypeBinder obtains it with a null element name and calls
 * it before any NewBodyContent.
 */
using System.Net.Mail;
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Security.Certificates;

namespace alvodor
{
	internal class NewItemMimeContentTypeBinder : nchqh<avnkh>
	{
		private atcrt /*BinyMessageBinder*/ messageBinder;

		public static NewItemMimeContentTypeBinder GetInstance(string elementName, string ns)
		{
			NewItemMimeContentTypeBinder binder = cilai./*Tools*/uohqr<NewItemMimeContentTypeBinder>(ns + "/" + elementName);
			if (binder == null)
			{
				binder = new NewItemMimeContentTypeBinder(elementName, ns);
				cilai./*Tools*/mmgtf(binder);
			}
			return binder;
		}

		public NewItemMimeContentTypeBinder(string elementName, string ns) : base(elementName, ns)
		{
			// Fetched once per instance and reused on every write.
			this.messageBinder = /*BinyMessageBinder*/atcrt.jzkxz(null, ns);
		}

		public override void jsriw/*Write*/(System.Xml.XmlWriter writer, avnkh value)
		{
			if (this.uhbjz /*loadedRootElementName*/ != null)
			{
				writer.WriteStartElement(ugqqb/*StringTools*/.kaynr(this.tjnea /*loadedRootNs*/), this.uhbjz /*loadedRootElementName*/, this.tjnea /*loadedRootNs*/);
			}
			// All content between the wrapper tags comes from this call.
			messageBinder.nddzx(writer, value);
			if (this.uhbjz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
