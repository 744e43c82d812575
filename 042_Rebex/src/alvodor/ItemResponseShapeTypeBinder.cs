/*
 * Writes an item response shape by passing the value to messageBinder.nddzx, optionally wrapped in
 * an element named by uhbjz in namespace tjnea.
 */
using System.Net.Mail;
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Security.Certificates;

namespace alvodor
{
	internal class ItemResponseShapeTypeBinder : nchqh<njfth>
	{
		private atcrt /*BinyMessageBinder*/ messageBinder;

		public static ItemResponseShapeTypeBinder GetInstance(string elementName, string ns)
		{
			ItemResponseShapeTypeBinder binder = cilai./*Tools*/uohqr<ItemResponseShapeTypeBinder>(ns + "/" + elementName);
			if (binder == null)
			{
				binder = new ItemResponseShapeTypeBinder(elementName, ns);
				cilai./*Tools*/mmgtf(binder);
			}
			return binder;
		}

		public ItemResponseShapeTypeBinder(string elementName, string ns) : base(elementName, ns)
		{
			// Resolved once per instance with a null element name, so its key is ns followed by a
			// slash.
			this.messageBinder = /*BinyMessageBinder*/atcrt.jzkxz(null, ns);
		}

		public override void jsriw/*Write*/(System.Xml.XmlWriter writer, njfth value)
		{
			if (this.uhbjz /*loadedRootElementName*/ != null)
			{
				writer.WriteStartElement(ugqqb/*StringTools*/.kaynr(this.tjnea /*loadedRootNs*/), this.uhbjz /*loadedRootElementName*/, this.tjnea /*loadedRootNs*/);
			}
			// No fields are written here beyond what nddzx produces.
			messageBinder.nddzx(writer, value);
			if (this.uhbjz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
