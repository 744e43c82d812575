/*
 * Writes an item attachment by delegating the whole value to the binder returned by tsuxq.yfaay,
 * optionally inside a wrapper element. ReferenceAttachmentTypeBinder follows the same pattern with
 * the same delegate.
 */
using System.Net.Mail;
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Security.Certificates;

namespace alvodor
{
	internal class ItemAttachmentTypeBinder : nchqh<eshtx>
	{
		private tsuxq /*AttachmenTypeBinder*/ attachmentBinder;

		public static ItemAttachmentTypeBinder GetInstance(string elementName, string ns)
		{
			ItemAttachmentTypeBinder binder = cilai./*Tools*/uohqr<ItemAttachmentTypeBinder>(ns + "/" + elementName);
			if (binder == null)
			{
				binder = new ItemAttachmentTypeBinder(elementName, ns);
				cilai./*Tools*/mmgtf(binder);
			}
			return binder;
		}

		public ItemAttachmentTypeBinder(string elementName, string ns) : base(elementName, ns)
		{
			// Obtained once with a null element name and kept for every later write.
			this.attachmentBinder = /*AttachmenTypeBinder*/tsuxq.yfaay(null, ns);
		}

		public override void jsriw/*Write*/(System.Xml.XmlWriter writer, eshtx value)
		{
			if (this.uhbjz /*loadedRootElementName*/ != null)
			{
				writer.WriteStartElement(ugqqb/*StringTools*/.kaynr(this.tjnea /*loadedRootNs*/), this.uhbjz /*loadedRootElementName*/, this.tjnea /*loadedRootNs*/);
			}
			// All content between the wrapper tags comes from this call.
			attachmentBinder.jsriw/*Write*/(writer, value);
			if (this.uhbjz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
