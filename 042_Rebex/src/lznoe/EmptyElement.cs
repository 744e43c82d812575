/*
 * Writes a content-free XML element, with instances cached by namespace and name.
 */
using Rebex;
using System.Xml;

namespace lznoe
{
	/// <summary>
	/// See EWS documentation for description of the class.
	/// </summary>
	internal class EmptyElement : obxte
	{
		public static EmptyElement GetOrCreate(string name, string ns)
		{
			// The key joins ns and name with a slash, so "a" and "b" give "a/b"; a miss builds and
			// registers a new instance.
			EmptyElement result = qzkvc.ymuqp<EmptyElement>(ns + "/" + name);
			if (result == null)
			{
				result = new EmptyElement(name, ns);
				qzkvc.ghwff(result);
			}
			return result;
		}

		public EmptyElement(string name, string ns) : base(name, ns)
		{
		}

		public void WriteTo(XmlWriter writer, gxudk context)
		{
			// A null eflsk writes nothing; otherwise a start tag followed at once by an end tag
			// gives an empty element.
			if (eflsk != null)
			{
				writer.WriteStartElement(xazjk.gvupz(wvgkm), eflsk, wvgkm);
			}
			if (eflsk != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
