/*
 * Caches one response-message type per namespace and name in TypeRegistry, and writes it as an
 * optional wrapper around the context's Format value.
 */
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using System.Xml.Serialization;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security.Cryptography;
using Cert = Rebex.Security.Certificates.Certificate;
using Rebex.Mime;
using Rebex.Mime.Headers;
using Rebex.Mail;

#nullable disable
namespace Rebex.EwsNet.Types
{
	internal class BaseResponseMessageType : ResponseMessageType
	{
		public static BaseResponseMessageType Create(string name, string xmlns)
		{
			// The key joins namespace and name with a slash; a miss creates and registers a new
			// instance, so later calls with the same pair reuse it.
			BaseResponseMessageType baseResponseMessageType = TypeRegistry.GetInstance<BaseResponseMessageType>(xmlns + "/" + name);
			if (baseResponseMessageType == null)
			{
				baseResponseMessageType = new BaseResponseMessageType(name, xmlns);
				TypeRegistry.Add(baseResponseMessageType);
			}
			return baseResponseMessageType;
		}

		public BaseResponseMessageType(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		public void Serialize(XmlWriter writer, SerializationContext ctx)
		{
			// A null element name skips the wrapper, so Format goes into the writer's current
			// element.
			if (base.elementName != null)
			{
				writer.WriteStartElement(ElementNameHelper.FindPrefix(base.xmlns), base.elementName, base.xmlns);
			}
			EnumHelper.WriteTo(writer, ctx.Format, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", XsiType.NameType);
			if (base.elementName != null)
			{
				// Closes only the element opened above.
				writer.WriteEndElement();
			}
		}
	}
}
