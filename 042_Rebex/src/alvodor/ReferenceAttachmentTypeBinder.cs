/*
 * Writes a reference attachment by delegating the whole value to the binder returned by
 * tsuxq.yfaay, optionally inside a wrapper element. No fields are added here;
 * ItemAttachmentTypeBinder uses the same delegate in the same way.
 */
using System.Net.Mail;
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Security.Certificates;

namespace alvodor
{
	internal class ReferenceAttachmentTypeBinder : nchqh<ltefc>
	{
		private tsuxq /*AttachmenTypeBinder*/ attachmentBinder;
		public static ReferenceAttachmentTypeBinder GetInstance(string elementName, string ns)
		{
			ReferenceAttachmentTypeBinder binder = cilai./*Tools*/uohqr<ReferenceAttachmentTypeBinder>(ns + "/" + elementName);
			if (binder == null)
			{
				binder = new ReferenceAttachmentTypeBinder(elementName, ns);
				cilai./*Tools*/mmgtf(binder);
			}
			return binder;
		}

		public ReferenceAttachmentTypeBinder(string elementName, string ns) : base(elementName, ns)
		{
			// Resolved once per instance with a null element name and reused for every write.
			this.attachmentBinder = /*AttachmenTypeBinder*/tsuxq.yfaay(null, ns);
		}

		public override void jsriw/*Write*/(System.Xml.XmlWriter writer, ltefc value)
		{
			if (this.uhbjz /*loadedRootElementName*/ != null)
			{
				writer.WriteStartElement(ugqqb/*StringTools*/.kaynr(this.tjnea /*loadedRootNs*/), this.uhbjz /*loadedRootElementName*/, this.tjnea /*loadedRootNs*/);
			}
			attachmentBinder.jsriw/*Write*/(writer, value);
			if (this.uhbjz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
