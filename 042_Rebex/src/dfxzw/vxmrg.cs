using System;
using System.Xml;
using Rebex;
using Rebex.Mail;
using Rebex.Net;
using dfxzw;

namespace dfxzw
{
	/// <summary>
	/// Contains information about list field uri.
	/// </summary>
	/// <remarks>
	/// <para>
	/// <b>vxmrg</b> derives from <b>jhjoh</b> and implements field URI property.
	/// </para>
	/// </remarks>
	internal class vxmrg : jhjoh
	{
		private znsvv indexedFieldUriList;
		private cghzi extendedFieldUriList;
		private eqlpz fieldUriList;

		/// <overloads>
		/// <summary>
		/// Create instance of <b>vxmrg</b> object.
		/// </summary>
		/// </overloads>
		/// <summary>
		/// Create instance of <b>vxmrg</b> object from given parameters.
		/// </summary>
		/// <param name="ns">Namespace of element.</param>
		/// <param name="prefix">Prefix of namespace.</param>
		/// <returns>
		/// Instance of <b>vxmrg</b>.
		/// </returns>
		public static vxmrg qsjdk(string ns, string prefix)
		{
			// find in cache

			String key = prefix + "/" + ns;
			// As in the order list, the lookup key is prefix and namespace joined with a slash,
			// and a hit returns the cached instance rather than a new one.
			vxmrg list = yqgjo.qqbsc<vxmrg>(key);

			if (list == null)
			{
				list = new vxmrg(ns, prefix);
				yqgjo.sqqjo(list);
			}

			return list;
		}

		/// <summary>
		/// Constructor of <b>vxmrg</b> object.
		/// </summary>
		/// <param name="ns">Namespace.</param>
		/// <param name="prefix">Prefix.</param>
		public vxmrg(string ns, string prefix)
		: base(ns, prefix)
		{
		}

		/// <summary>
		/// Write as XML.
		/// </summary>
		/// <param name="writer">Xmlwriter used for writing.</param>
		/// <param name="fieldUri">Field URI containing informations about list field URI.</param>
		public void qyzqk(XmlWriter writer, ghtjk fieldUri)
		{
			// open tag

			if (dyosp != null) 
				writer.WriteStartElement(iiord.wmehy(tnthx), dyosp, tnthx);

			// fieldURIOrConstant

			if (fieldUri.vhivp != null)
			{
				// IndexedFieldURI

				if (fieldUri.vhivp.GetType() == typeof(mkila))
				{
					// Matching uses the exact runtime type, so a subclass of mkila, vilwp or grbpq
					// writes no child element. A null vhivp likewise leaves the wrapper, if any,
					// empty.
					indexedFieldUriList = znsvv.ijyyc("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					indexedFieldUriList.rljwa(writer, (mkila) fieldUri.vhivp);
				}
				// ExtendedFieldURI

				if (fieldUri.vhivp.GetType() == typeof(vilwp))
				{
					extendedFieldUriList = cghzi.roibl("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					extendedFieldUriList.rljwa(writer, (vilwp) fieldUri.vhivp);
				}
				// FieldURI

				if (fieldUri.vhivp.GetType() == typeof(grbpq))
				{
					// Only one of the three type checks can match, so at most one child element is
					// written.
					fieldUriList = eqlpz.ulhda("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					fieldUriList.rljwa(writer, (grbpq) fieldUri.vhivp);
				}
			}

			// close tag

			if (dyosp != null) 
				writer.WriteEndElement();
		}
	}
}
