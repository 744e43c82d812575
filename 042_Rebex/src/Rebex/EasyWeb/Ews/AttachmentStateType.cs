/*
 * Writes the client context's Format value as an XML element, optionally wrapped in an element
 * named by this instance. Get reuses one instance for each name and URI pair, registering it with
 * ContextualSerializerFactory on first use.
 */
using System;
using System.Xml;

using Rebex.Common.Serialization;

namespace Rebex.EasyWeb.Ews
{
	internal class AttachmentStateType : AbstractType
	{
		#region Shared members

		public static AttachmentStateType Get(string name, string uri)
		{
			// The key joins uri and name with a slash, so "u" and "n" look up "u/n".
			AttachmentStateType objv = ContextualSerializerFactory.Find<AttachmentStateType>(uri + "/" + name);
			if (objv == null)
			{
				objv = new AttachmentStateType(name, uri);
				ContextualSerializerFactory.Add(objv);
			}

			return objv;
		}

		#endregion


		public AttachmentStateType(string name, string uri)
			: base(name, uri)
		{
		}

		public void Serialize(XmlWriter xw, ClientContext ctx)
		{
			// With a null name no wrapper element is written, and Format goes straight into the
			// caller's current element.
			if (this.name != null)
				xw.WriteStartElement(XmlNamespaceScope.GetPrefix(this.uri), this.name, this.uri);

			// property value = simple value
			XmlNamespaceScope.WriteValueElement(xw, (Enum)ctx.Format, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", ValueOptions.None);

			if (this.name != null)
				xw.WriteEndElement();
		}
	}
}
