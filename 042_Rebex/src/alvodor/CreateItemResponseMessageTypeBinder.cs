/*
 * Writes a create-item response by delegating the whole value to
 * BaseItemChangeDescriptionTypeBinder, optionally inside its own wrapper element. The delegate is
 * resolved once in the constructor under the key ns followed by a slash.
 */
using System.Net.Mail;
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Security.Certificates;

namespace alvodor
{
	internal class CreateItemResponseMessageTypeBinder : nchqh<fdplx>
	{
		private BaseItemChangeDescriptionTypeBinder changeDescriptionBinder;

		public static CreateItemResponseMessageTypeBinder GetInstance(string elementName, string ns)
		{
			CreateItemResponseMessageTypeBinder binder = cilai./*Tools*/uohqr<CreateItemResponseMessageTypeBinder>(ns + "/" + elementName);
			if (binder == null)
			{
				binder = new CreateItemResponseMessageTypeBinder(elementName, ns);
				cilai./*Tools*/mmgtf(binder);
			}
			return binder;
		}

		public CreateItemResponseMessageTypeBinder(string elementName, string ns) : base(elementName, ns)
		{
			this.changeDescriptionBinder = BaseItemChangeDescriptionTypeBinder.GetInstance(null, ns);
		}

		public override void jsriw/*Write*/(System.Xml.XmlWriter writer, fdplx value)
		{
			if (this.uhbjz /*loadedRootElementName*/ != null)
			{
				writer.WriteStartElement(ugqqb/*StringTools*/.kaynr(this.tjnea /*loadedRootNs*/), this.uhbjz /*loadedRootElementName*/, this.tjnea /*loadedRootNs*/);
			}
			// The value is passed as the change description binder's input type, so its body and
			// any NewBodyContent are written in that binder's order.
			changeDescriptionBinder.jsriw/*Write*/(writer, value);
			if (this.uhbjz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
