/*
 * Writes an item change description: the MIME content binder's output first, then, when present, a
 * NewBodyContent element written through vhvyo, inside an optional wrapper. The MIME content
 * binder is resolved once in the constructor; the NewBodyContent binder is fetched on each write
 * that has content.
 */
using System.Net.Mail;
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Security.Certificates;

namespace alvodor
{
	internal class ItemChangeDescriptionTypeBinder : nchqh<kwzkk>
	{
		private NewItemMimeContentTypeBinder mimeContentBinder;
		private vhvyo /*XmlElementBinder<NewBodyContentType>*/ newBodyContentBinder;

		public static ItemChangeDescriptionTypeBinder GetInstance(string elementName, string ns)
		{
			ItemChangeDescriptionTypeBinder binder = cilai./*Tools*/uohqr<ItemChangeDescriptionTypeBinder>(ns + "/" + elementName);
			if (binder == null)
			{
				binder = new ItemChangeDescriptionTypeBinder(elementName, ns);
				cilai./*Tools*/mmgtf(binder);
			}
			return binder;
		}

		public ItemChangeDescriptionTypeBinder(string elementName, string ns) : base(elementName, ns)
		{
			// The null element name gives a lookup key of ns followed by a slash.
			this.mimeContentBinder = NewItemMimeContentTypeBinder.GetInstance(null, ns);
		}

		public override void jsriw/*Write*/(System.Xml.XmlWriter writer, kwzkk value)
		{
			if (this.uhbjz /*loadedRootElementName*/ != null)
			{
				writer.WriteStartElement(ugqqb/*StringTools*/.kaynr(this.tjnea /*loadedRootNs*/), this.uhbjz /*loadedRootElementName*/, this.tjnea /*loadedRootNs*/);
			}
			mimeContentBinder.jsriw/*Write*/(writer, value);

			// A null ijoxx skips NewBodyContent, leaving newBodyContentBinder with whatever an
			// earlier write stored.
			if (value.ijoxx /*NewBodyContent*/ != null)
			{
				newBodyContentBinder = vhvyo /*XmlElementBinder<NewBodyContentType>*/.kwimt("NewBodyContent", "http://schemas.microsoft.com/exchange/services/2006/types");
				newBodyContentBinder.jsriw/*Write*/(writer, value./*NewBodyContent*/ijoxx);
			}
			if (this.uhbjz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
