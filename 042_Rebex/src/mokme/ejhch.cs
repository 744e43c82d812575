/*
 * Reuses instances kept under a cult/name key, and writes each one as an empty XML element when
 * vvqcy is set.
 */
using System.Xml;

namespace mokme
{
	internal class ejhch : ivqto
	{
		public ejhch(string name, string cult) : base(name, cult)
		{
		}

		public static ejhch GetOrCreate(string name, string cult)
		{
			// For example, cult "a" and name "b" give the key "a/b".
			string key = cult + "/" + name;
			ejhch ejhch = kowxr.dqoxf<ejhch>(key);
			if (ejhch == null)
			{
				ejhch = new ejhch(name, cult);
				kowxr.ojirh(ejhch);
			}
			return ejhch;
		}

		public void WriteTo(XmlWriter writer, jpdfs context)
		{
			// When vvqcy is null, nothing is written at all.
			if (this.vvqcy != null)
			{
				writer.WriteStartElement(xaxcm.slgal(this.rskaa), this.vvqcy, this.rskaa);
			}
			if (this.vvqcy != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
