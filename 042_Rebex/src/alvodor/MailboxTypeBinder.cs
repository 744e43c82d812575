/*
 * Writes a mailbox value by handing it to messageBinder.nddzx, optionally inside a wrapper
 * element. The delegate is fetched once in the constructor and reused.
 */
using System.Net.Mail;
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Security.Certificates;

namespace alvodor
{
	internal class MailboxTypeBinder : nchqh<grmtg>
	{
		private atcrt /*BinyMessageBinder*/ messageBinder;

		public static MailboxTypeBinder GetInstance(string elementName, string ns)
		{
			MailboxTypeBinder binder = cilai./*Tools*/uohqr<MailboxTypeBinder>(ns + "/" + elementName);
			if (binder == null)
			{
				binder = new MailboxTypeBinder(elementName, ns);
				cilai./*Tools*/mmgtf(binder);
			}
			return binder;
		}

		public MailboxTypeBinder(string elementName, string ns) : base(elementName, ns)
		{
			// A null element name makes the key ns + "/" alone, since concatenating null adds
			// nothing.
			this.messageBinder = /*BinyMessageBinder*/atcrt.jzkxz(null, ns);
		}

		public override void jsriw/*Write*/(System.Xml.XmlWriter writer, grmtg value)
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
