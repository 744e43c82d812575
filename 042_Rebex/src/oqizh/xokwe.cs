/*
 * Writes the ubmiz field reference of a twodf as one of three child elements, IndexedFieldURI,
 * ExtendedFieldURI or FieldURI, chosen by its exact runtime type and passed to the writer from
 * that type's factory. Instances come from aozer under ns + "/" + name, or are created and passed
 * to aozer.znckw.
 */
using System.Xml;

namespace oqizh
{
	internal class xokwe : lbazv
	{
		/// <summary>
		/// Each branch below sets its field again before use, so these hold only the writer from
		/// the latest matching call.
		/// </summary>
		private sjtmz indexedFieldWriter;
		private yymgt extendedFieldWriter;
		private igvvg fieldWriter;

		public static xokwe vvctf(string name, string ns)
		{
			xokwe instance = aozer.blnce<xokwe>(ns + "/" + name);
			if (instance == null)
			{
				instance = new xokwe(name, ns);
				aozer.znckw(instance);
			}
			return instance;
		}

		public xokwe(string name, string ns)
			: base(name, ns)
		{
		}

		public void xwzgs(XmlWriter writer, twodf value)
		{
			if (xpiur != null) writer.WriteStartElement(wmscn.wdhyh(vfchr), xpiur, vfchr);
			if (value.ubmiz != null)
			{
				// Exact type equality, not "is": a subclass of zxzhe, efzah or xvkxd matches no
				// branch, and the wrapper is then written with no field reference inside.
				if (value.ubmiz.GetType() == typeof(zxzhe))
				{
					indexedFieldWriter = sjtmz.vbkmt("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					indexedFieldWriter.clqjd(writer, (zxzhe)(object)value.ubmiz);
				}
				if (value.ubmiz.GetType() == typeof(efzah))
				{
					extendedFieldWriter = yymgt.sgfao("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					extendedFieldWriter.clqjd(writer, (efzah)(object)value.ubmiz);
				}
				if (value.ubmiz.GetType() == typeof(xvkxd))
				{
					fieldWriter = igvvg.gifjs("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					fieldWriter.clqjd(writer, (xvkxd)(object)value.ubmiz);
				}
			}
			// Both checks read xpiur, so the start and end of the wrapper always stay paired.
			if (xpiur != null) writer.WriteEndElement();
		}
	}
}
