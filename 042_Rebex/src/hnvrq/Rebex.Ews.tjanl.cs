/*
 * Caches tjanl instances by a "prefix/name" key through kkzhh, and writes the message's hydug
 * value as a Format element, optionally wrapped in an element named by rsqso.
 */
namespace hnvrq
{
	internal class tjanl : wsyut
	{
		// pooling
		public static tjanl gvgmi(string name, string prefix)
		{
			// The key joins prefix and name with a slash, so "t" and "X" give "t/X".
			tjanl wt = kkzhh.yypwn<tjanl>(prefix + "/" + name);
			if (wt == null)
			{
				wt = new tjanl(name, prefix);
				// Registers the new instance so later calls with the same key reuse it.
				kkzhh.emmdr(wt);
			}
			return wt;
		}

		// ** constructors
		public tjanl(string Value, string prefix)
			: base(Value, prefix)
		{
		}

		// ** marshalling

		public void jjotl(System.Xml.XmlWriter writer, ofdov message)
		{
			// The wrapper element is opened only when rsqso is set, and is closed below under the
			// same test so start and end stay paired.
			if (this.rsqso != null)
				writer.WriteStartElement(dezow.otbwo(this.vornh), this.rsqso, this.vornh);

			// <Format>
			dwcbc.achpc(writer, message.hydug, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", nwefp.bhoqd);
			if (this.rsqso != null)
				writer.WriteEndElement();
		}
	}
}
