using System.Xml;

namespace kdbmv
{
	/// <summary>
	/// Sets nothing on the item. It only moves the reader through the element, so any content it is
	/// given is skipped.
	/// </summary>
	internal class ezybn : wmkpm<aytcw>
	{
		/// <summary>
		/// Gets the shared instance for the element name, creating and registering it when missing.
		/// </summary>
		public static ezybn upuwl(string elementName)
		{
			ezybn s = kyvmi.pzgoh<ezybn>(elementName);
			if (s == null)
			{
				s = new ezybn(elementName);
				kyvmi.dzxae(s);
			}
			return s;
		}

		public ezybn(string elementName) : base(elementName)
		{
		}

		/// <summary>
		/// Read XML element.
		/// </summary>
		public override void acrsd(XmlReader reader, aytcw item)
		{
			if (jxunj(reader))
			{
				yvdwq(reader);
			}
			do
			{
				// With no switch here, every node is passed over, and the reader advances only
				// when yqwke is set.
				if (this.yqwke)
				{
					yvdwq(reader);
				}
			}
			while (mnarx(reader));
		}
	}
}
