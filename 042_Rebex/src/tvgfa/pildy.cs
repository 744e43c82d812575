/*
 * Hands out pildy instances cached under a root and local name key, and writes an empty element
 * for one when lulcw is set.
 */
using Rebex.Ews;
using System.Xml;

namespace tvgfa
{
	internal class pildy : fcnwt
	{
		#region Factory


		public static pildy ypera(string localName, string rootName)
		{
			pildy instance;

			// Root "a" and local "b" give key "a/b".
			string key = rootName + "/" + localName;
			instance = ibqnk.wswpj<pildy>(key);
			if (instance == null)
			{
				instance = new pildy(localName, rootName);
				ibqnk.nqsjo(instance);
			}

			return instance;
		}

		#endregion // Factory
		#region Ctors
		public pildy(string localName, string rootName)
			: base(localName, rootName)
		{
		}
		#endregion // Ctors
		#region Save

		public void jjvir(XmlWriter xmlWriter, aelvb log)
		{
			if (lulcw != null)
			{
				// The end element follows at once, so this element is written with no content.
				xmlWriter.WriteStartElement(iutph.pxsue(hbkmc), lulcw, hbkmc);
			}

			if (lulcw != null)
				xmlWriter.WriteEndElement();
		}

		#endregion // Save
	}
}
