/*
 * Writes a change description: the body binder's output first, then, if present, a NewBodyContent
 * element produced through vhvyo, all inside an optional wrapper element. The body binder is
 * resolved once at construction, while the NewBodyContent binder is fetched again on each write
 * that needs it.
 */
using System.Net.Mail;
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Security.Certificates;

namespace alvodor
{
	internal class BaseItemChangeDescriptionTypeBinder : nchqh<mpzvu>
	{
		private BodyBinder bodyBinder;
		private vhvyo /*XmlElementBinder<BodyType>*/ newBodyContentBinder;

		public static BaseItemChangeDescriptionTypeBinder GetInstance(string elementName, string ns)
		{
			BaseItemChangeDescriptionTypeBinder binder = cilai./*Tools*/uohqr<BaseItemChangeDescriptionTypeBinder>(ns + "/" + elementName);
			if (binder == null)
			{
				binder = new BaseItemChangeDescriptionTypeBinder(elementName, ns);
				cilai./*Tools*/mmgtf(binder);
			}
			return binder;
		}

		public BaseItemChangeDescriptionTypeBinder(string elementName, string ns) : base(elementName, ns)
		{
			this.bodyBinder = BodyBinder.GetInstance(null, ns);
		}

		public override void jsriw/*Write*/(System.Xml.XmlWriter writer, mpzvu value)
		{
			// With uhbjz null no wrapper is opened, so everything lands inside the element the
			// caller already has open; the matching check at the end keeps start and end paired.
			if (this.uhbjz /*loadedRootElementName*/ != null)
			{
				writer.WriteStartElement(ugqqb/*StringTools*/.kaynr(this.tjnea /*loadedRootNs*/), this.uhbjz /*loadedRootElementName*/, this.tjnea /*loadedRootNs*/);
			}
			bodyBinder.jsriw/*Write*/(writer, value);

			// When vjvhv is null no NewBodyContent element is written, and newBodyContentBinder
			// keeps whatever an earlier call stored.
			if (value.vjvhv /*NewBodyContent*/ != null)
			{
				newBodyContentBinder = vhvyo /*XmlElementBinder<BodyType>*/.kwimt("NewBodyContent", "http://schemas.microsoft.com/exchange/services/2006/types");
				newBodyContentBinder.jsriw/*Write*/(writer, value./*NewBodyContent*/vjvhv);
			}
			if (this.uhbjz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
