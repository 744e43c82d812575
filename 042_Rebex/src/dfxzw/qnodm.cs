using System;
using System.Xml;
using Rebex;
using Rebex.Mail;
using Rebex.Net;
using dfxzw;

namespace dfxzw
{
	/// <summary>
	/// Contains information about list order.
	/// </summary>
	/// <remarks>
	/// <para>
	/// <b>qnodm</b> derives from <b>jhjoh</b> and implements order property.
	/// </para>
	/// </remarks>
	internal class qnodm : jhjoh
	{
		/// <overloads>
		/// <summary>
		/// Create instance of <b>qnodm</b> object.
		/// </summary>
		/// </overloads>
		/// <summary>
		/// Create instance of <b>qnodm</b> object from given parameters.
		/// </summary>
		/// <param name="ns">Namespace of element.</param>
		/// <param name="prefix">Prefix of namespace.</param>
		/// <returns>
		/// Instance of <b>qnodm</b>.
		/// </returns>
		public static qnodm igipd(string ns, string prefix)
		{
			// find in cache

			String key = prefix + "/" + ns;
			// The cache lookup is keyed by prefix and namespace joined with a slash; for example,
			// prefix "t" with namespace "urn:a" gives "t/urn:a".
			qnodm list = yqgjo.qqbsc<qnodm>(key);

			if (list == null)
			{
				// Only a cache miss creates and registers a new instance. A hit returns the
				// existing object, so callers can receive an instance shared with earlier callers.
				list = new qnodm(ns, prefix);
				yqgjo.sqqjo(list);
			}

			return list;
		}

		/// <summary>
		/// Constructor of <b>qnodm</b> object.
		/// </summary>
		/// <param name="ns">Namespace.</param>
		/// <param name="prefix">Prefix.</param>
		public qnodm(string ns, string prefix)
		: base(ns, prefix)
		{
		}

		/// <summary>
		/// Write as XML.
		/// </summary>
		/// <param name="writer">Xmlwriter used for writing.</param>
		/// <param name="order">Order containing informations about list order.</param>
		public void pneqc(XmlWriter writer, fgxcp order)
		{
			// open tag

			if (dyosp != null)
				writer.WriteStartElement(iiord.wmehy(tnthx), dyosp, tnthx);

			// fieldorder

			cfhcg.nwbfy(writer, (Enum) order.yutgv, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", mnkkb.fqzkw);

			// close tag

			if (dyosp != null)
				writer.WriteEndElement();
		}
	}
}
