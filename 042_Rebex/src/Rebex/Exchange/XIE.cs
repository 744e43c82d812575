/*
 * Writes an EKW value inside an optional ElementName wrapper: ActionId and ExtensionId, both
 * passed with ZTE.J, then an optional ClientExtension child written by GYE when value.D is not
 * null.
 */
using System;
using System.Xml;

using Rebex.Net;
using Rebex.Mail;

using Rebex;

namespace Rebex.Exchange
{
	internal class XIE : UTE<EKW>
	{
		private GYE clientExtensionWriter;
		public XIE(string path, string ns)
			: base(path, ns)
		{
		}

		public static XIE YB(string path, string ns)
		{
			XIE instance = HO.Q<XIE>(ns + "/" + path);
			if (instance == null)
			{
				instance = new XIE(path, ns);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, EKW value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			// value.J is passed as Enum. The call order fixes the child order as ActionId,
			// ExtensionId, then ClientExtension.
			ValueWriter.J(writer, (Enum)value.J, "ActionId", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
			ValueWriter.J(writer, value.L, "ExtensionId", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
			if (value.D != null)
			{
				// Fetched again on every call under the key types namespace + /ClientExtension.
				clientExtensionWriter = GYE.YB("ClientExtension", "http://schemas.microsoft.com/exchange/services/2006/types");
				clientExtensionWriter.JB(writer, value.D);
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
