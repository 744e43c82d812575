/*
 * Writes a StartDate element in the Exchange types namespace to an XmlWriter, optionally wrapped
 * in an outer element, and GetOrCreate reuses an instance found under a bucket-and-name key or
 * builds one.
 */
using System.Xml;

using Rebex;
using Rebex.Net;
using Rebex.IO;
using Rebex.Mail;

namespace mizgg
{
	internal class StartDateElement : xrmtg
	{
		public static StartDateElement GetOrCreate(string name, string messageBucket)
		{
			// The lookup key joins bucket and name with a slash, so bucket "Items" and name
			// "Start" give "Items/Start".
			StartDateElement a = qosqf.sxhwx<StartDateElement>(messageBucket + "/" + name);
			if (a == null)
			{
				a = new StartDateElement(name, messageBucket);
				qosqf.riodz(a);
			}
			return a;
		}
		public StartDateElement(string name, string messageBucket) : base(name, messageBucket){ }

		public void WriteStartDate(XmlWriter writer, kvkfb eventArgsDeclaration) 
		{
			// The outer element is opened only when dxtod is set.
			if (dxtod != null) writer.WriteStartElement(zkqhb.wgatd(obrqc), dxtod, obrqc);
			zvive.oynmh(writer, eventArgsDeclaration.rplia, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", dhgad.uofxj);
			// Closing under the same test keeps the writer's elements balanced.
			if (dxtod != null) writer.WriteEndElement();
		}
	}
}
