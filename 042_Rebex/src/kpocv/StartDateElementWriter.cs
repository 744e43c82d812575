/*
 * Writes an object's StartDate value as XML, optionally wrapped in an outer element taken from
 * this writer's fields; GetOrCreate looks up a shared instance by key before constructing and
 * registering a new one.
 */
using System.Xml;
using Rebex;

namespace kpocv
{
	internal class StartDateElementWriter : fvppn
	{
		public static StartDateElementWriter GetOrCreate(string name, string @namespace)
		{
			// The lookup key is namespace, slash, name, e.g. "ns" and "Item" give "ns/Item".
			StartDateElementWriter writerInstance = pokac.bbqqi<StartDateElementWriter>(@namespace + "/" + name);
			if (writerInstance == null)
			{
				writerInstance = new StartDateElementWriter(name, @namespace);
				pokac.ftzza(writerInstance);
			}
			return writerInstance;
		}

		public StartDateElementWriter(string name, string @namespace) : base(name, @namespace)
		{
		}

		public void Write(XmlWriter writer, vajqd obj)
		{
			if (this.qarpm != null)
			{
				// The wrapper opens only when qarpm is non-null, and the matching close below uses
				// the same test, keeping start and end balanced.
				writer.WriteStartElement(fvdbg.nzycz(this.yimww), this.qarpm, this.yimww);
			}
			dwurg.vphll(writer, obj.rztwq, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", ywiat.dlgnj);
			if (this.qarpm != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
