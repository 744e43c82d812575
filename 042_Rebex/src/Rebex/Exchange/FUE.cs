/*
 * Writes an IKW value in this order: IncludeMimeContent, BodyType and FilterHtmlContent, each
 * gated by its own flag, then an AdditionalProperties list. Each entry in the list is matched by
 * its exact runtime type to one of four child writers, which name the element IndexedFieldURI,
 * Path, ExtendedFieldURI or FieldURI.
 */
using System;
using System.Xml;

using Rebex.Net;
using Rebex.Mail;

using Rebex;

namespace Rebex.Exchange
{
	// ItemResponseShapeType
	internal class FUE : UTE<IKW>
	{
		private ADE indexedFieldUriWriter;
		private IDE pathWriter;
		private UDE extendedFieldUriWriter;
		private ODE fieldUriWriter;
		public FUE(string path, string ns)
			: base(path, ns)
		{
		}

		public static FUE YB(string path, string ns)
		{
			FUE instance = HO.Q<FUE>(ns + "/" + path);
			if (instance == null)
			{
				instance = new FUE(path, ns);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, IKW value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			// value.J gates value.D; when it is false, IncludeMimeContent is left out entirely.
			if (value.J)
			{
				ValueWriter.J(writer, value.D, "IncludeMimeContent", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			if (value.C)
			{
				ValueWriter.J(writer, (Enum)value.L, "BodyType", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			if (value.M)
			{
				ValueWriter.J(writer, value.Q, "FilterHtmlContent", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			if (value.B != null)
			{
				// A null list omits AdditionalProperties; an empty list still writes the element,
				// with no children. The prefix is fixed as t and is not taken from OTE.KV.
				writer.WriteStartElement("t", "AdditionalProperties", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (ECT property in value.B)
				{
					// GetType() == typeof compares exact types. An instance of a class derived
					// from DCT, ECT, TCT or JCT that is none of those four exactly writes nothing.
					// The checks are not else-if, but at most one of them can match.
					if (property.GetType() == typeof(DCT))
					{
						indexedFieldUriWriter = ADE.YB("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
						indexedFieldUriWriter.JB(writer, (DCT)property);
					}
					if (property.GetType() == typeof(ECT))
					{
						pathWriter = IDE.YB("Path", "http://schemas.microsoft.com/exchange/services/2006/types");
						pathWriter.JB(writer, property);
					}
					if (property.GetType() == typeof(TCT))
					{
						extendedFieldUriWriter = UDE.YB("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
						extendedFieldUriWriter.JB(writer, (TCT)property);
					}
					if (property.GetType() == typeof(JCT))
					{
						fieldUriWriter = ODE.YB("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
						fieldUriWriter.JB(writer, (JCT)property);
					}
				}
				writer.WriteEndElement();
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
