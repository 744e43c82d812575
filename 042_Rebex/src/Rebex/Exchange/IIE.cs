/*
 * Writes a TKW value in this order: UserId always, then EnabledOnly only when value.Q is true. Two
 * optional lists of strings follow, UserEnabledExtensions from value.D and UserDisabledExtensions
 * from value.J, with each entry written as a String child. Unlike most writers here, UserId and
 * EnabledOnly pass ZTE.J rather than ZTE.D.
 */
using System;
using System.Xml;

using Rebex.Net;
using Rebex.Mail;

using Rebex;

namespace Rebex.Exchange
{
	internal class IIE : UTE<TKW>
	{
		public IIE(string path, string ns)
			: base(path, ns)
		{
		}

		public static IIE YB(string path, string ns)
		{
			IIE instance = HO.Q<IIE>(ns + "/" + path);
			if (instance == null)
			{
				instance = new IIE(path, ns);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, TKW value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			ValueWriter.J(writer, value.L, "UserId", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
			if (value.Q)
			{
				ValueWriter.J(writer, value.C, "EnabledOnly", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
			}
			if (value.D != null)
			{
				// A null list omits the wrapper, and an empty list gives an empty
				// UserEnabledExtensions element. Two entries, a and b, give two String children in
				// list order.
				writer.WriteStartElement("t", "UserEnabledExtensions", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (string extension in value.D)
				{
					ValueWriter.J(writer, extension, "String", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
				}
				writer.WriteEndElement();
			}
			if (value.J != null)
			{
				writer.WriteStartElement("t", "UserDisabledExtensions", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (string extension in value.J)
				{
					ValueWriter.J(writer, extension, "String", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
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
