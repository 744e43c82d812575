/*
 * Writes a body value by passing it to messageBinder.nddzx, optionally inside a wrapper element.
 * BaseItemChangeDescriptionTypeBinder obtains it with a null element name and calls it before
 * writing NewBodyContent.
 */
using System.Net.Mail;
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Security.Certificates;

namespace alvodor
{
	internal class BodyBinder : nchqh<vbhnu>
	{
		private atcrt /*BinyMessageBinder*/ messageBinder;

		public static BodyBinder GetInstance(string elementName, string ns)
		{
			BodyBinder binder = cilai./*Tools*/uohqr<BodyBinder>(ns + "/" + elementName);
			if (binder == null)
			{
				binder = new BodyBinder(elementName, ns);
				cilai./*Tools*/mmgtf(binder);
			}
			return binder;
		}

		public BodyBinder(string elementName, string ns) : base(elementName, ns)
		{
			// Resolved once per BodyBinder and reused for every write.
			this.messageBinder = /*BinyMessageBinder*/atcrt.jzkxz(null, ns);
		}

		public override void jsriw/*Write*/(System.Xml.XmlWriter writer, vbhnu value)
		{
			if (this.uhbjz /*loadedRootElementName*/ != null)
			{
				writer.WriteStartElement(ugqqb/*StringTools*/.kaynr(this.tjnea /*loadedRootNs*/), this.uhbjz /*loadedRootElementName*/, this.tjnea /*loadedRootNs*/);
			}
			messageBinder.nddzx(writer, value);
			if (this.uhbjz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
