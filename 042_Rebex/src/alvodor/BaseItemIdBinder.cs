/*
 * Writes an item id by handing the whole value to messageBinder.nddzx, optionally inside a wrapper
 * element named by uhbjz in namespace tjnea.
 */
using System.Net.Mail;
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Security.Certificates;

namespace alvodor
{
	internal class BaseItemIdBinder : nchqh<obfrj>
	{
		private atcrt /*BinyMessageBinder*/ messageBinder;

		public static BaseItemIdBinder GetInstance(string elementName, string ns)
		{
			// For example GetInstance("ItemId", ns) looks up ns + "/ItemId"; a binder is
			// constructed and passed to cilai.mmgtf only when cilai.uohqr returns null for that
			// key.
			BaseItemIdBinder binder = cilai./*Tools*/uohqr<BaseItemIdBinder>(ns + "/" + elementName);
			if (binder == null)
			{
				binder = new BaseItemIdBinder(elementName, ns);
				cilai./*Tools*/mmgtf(binder);
			}
			return binder;
		}

		public BaseItemIdBinder(string elementName, string ns) : base(elementName, ns)
		{
			this.messageBinder = /*BinyMessageBinder*/atcrt.jzkxz(null, ns);
		}

		public override void jsriw/*Write*/(System.Xml.XmlWriter writer, obfrj value)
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
