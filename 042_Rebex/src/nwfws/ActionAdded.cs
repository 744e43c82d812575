/*
 * Writes a StartDate value to an XmlWriter, optionally wrapped in an element, using instances
 * looked up by a combined self and session key.
 */
using System.Xml;

namespace nwfws
{
	#region classes
	internal class ActionAdded : trbga
	{
		public static ActionAdded GetInstance(string session, string self)
		{
			ActionAdded f;
			// The key is self, a slash, then session, e.g. "a/b"; a null result creates a new
			// instance and passes it to bttww.sfszb.
			f = bttww.jiezc<ActionAdded>(self + "/" + session);
			if (f == null)
			{
				f = new ActionAdded(session, self);
				bttww.sfszb(f);
			}
			return f;
		}

		public ActionAdded(string session, string self) : base(session, self)
		{
		}

		public void Write(XmlWriter writer, btrhd element)
		{
			// The same vquxm check guards both start and end, keeping the wrapper element
			// balanced.
			if (vquxm != null)
				writer.WriteStartElement(vjtsh.nombh(hhdza), vquxm, hhdza);
			xzief.irtts(writer, element.ehtrk, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", uqhtf.kxzlw);
			if (vquxm != null)
				writer.WriteEndElement();
		}
	}
	#endregion
}
