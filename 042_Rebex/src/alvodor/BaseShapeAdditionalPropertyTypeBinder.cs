/*
 * Writes an additional-properties shape by delegating the whole value to the binder returned by
 * xwgkv.srutx, optionally inside a wrapper element of its own. The delegate is obtained once, in
 * the constructor, with a null element name.
 */
using System.Net.Mail;
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Security.Certificates;

namespace alvodor
{
	internal class BaseShapeAdditionalPropertyTypeBinder : nchqh<uqzpq>
	{
		private xwgkv /*AdditionalPropertyBinder*/ additionalPropertyBinder;

		public static BaseShapeAdditionalPropertyTypeBinder GetInstance(string elementName, string ns)
		{
			BaseShapeAdditionalPropertyTypeBinder binder = cilai./*Tools*/uohqr<BaseShapeAdditionalPropertyTypeBinder>(ns + "/" + elementName);
			if (binder == null)
			{
				binder = new BaseShapeAdditionalPropertyTypeBinder(elementName, ns);
				cilai./*Tools*/mmgtf(binder);
			}
			return binder;
		}

		public BaseShapeAdditionalPropertyTypeBinder(string elementName, string ns) : base(elementName, ns)
		{
			this.additionalPropertyBinder = /*AdditionalPropertyBinder*/xwgkv.srutx(null, ns);
		}

		public override void jsriw/*Write*/(System.Xml.XmlWriter writer, uqzpq value)
		{
			if (this.uhbjz /*loadedRootElementName*/ != null)
			{
				// The prefix comes from ugqqb.kaynr applied to tjnea, and the same tjnea is passed
				// as the element's namespace URI.
				writer.WriteStartElement(ugqqb/*StringTools*/.kaynr(this.tjnea /*loadedRootNs*/), this.uhbjz /*loadedRootElementName*/, this.tjnea /*loadedRootNs*/);
			}
			// Everything between the wrapper tags comes from the delegate; this binder adds no
			// fields.
			additionalPropertyBinder.jsriw/*Write*/(writer, value);
			if (this.uhbjz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
