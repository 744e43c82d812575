/*
 * Writes an FKW value as up to three optional children in a fixed order. TimeWindow is written
 * through BRE when value.D is set; MergedFreeBusyIntervalInMinutes and RequestedView are each
 * written only when their own flag is true.
 */
using System;
using System.Xml;

using Rebex.Net;
using Rebex.Mail;

using Rebex;

namespace Rebex.Exchange
{
	internal class DUE : UTE<FKW>
	{
		private BRE timeWindowWriter;
		public DUE(string path, string ns)
			: base(path, ns)
		{
		}

		public static DUE YB(string path, string ns)
		{
			DUE instance = HO.Q<DUE>(ns + "/" + path);
			if (instance == null)
			{
				instance = new DUE(path, ns);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, FKW value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			if (value.D != null)
			{
				// Fetched again on every write under the key types-namespace + "/TimeWindow"; the
				// field only holds the most recent writer.
				timeWindowWriter = BRE.YB("TimeWindow", "http://schemas.microsoft.com/exchange/services/2006/types");
				timeWindowWriter.JB(writer, value.D);
			}
			// value.L decides whether value.J is written; when it is false the child is left out
			// even if value.J is set.
			if (value.L)
			{
				ValueWriter.J(writer, value.J, "MergedFreeBusyIntervalInMinutes", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			if (value.Q)
			{
				ValueWriter.J(writer, (Enum)value.C, "RequestedView", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
