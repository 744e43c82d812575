/*
 * Looks up or builds an EmptyElement under a combined cache key and writes it as an empty XML
 * element.
 */
using Rebex.Net;
using Rebex.Mail;
using System.Xml;
using Rebex;

namespace rasnc
{
	internal class EmptyElement : xmckb
	{
	
		/// <summary>
		/// Gets object using specified cache.
		/// </summary>
		/// <param name="cacheKey">Cache key.</param>
		/// <param name="cacheItem">Name of cache item.</param>
		public static EmptyElement GetOrCreate (string cacheKey, string cacheItem)
	{		
	
			// The lookup key is cacheItem, a slash, then cacheKey, so cacheKey "k" with cacheItem
			// "i" gives "i/k".
			EmptyElement value = ciatp.rnkkh<EmptyElement> (cacheItem + "/" + cacheKey);
			if (value == null)
		{
				value = new EmptyElement (cacheKey, cacheItem);
				ciatp.tfkpi(value);
			}
			return value;
		}

		public EmptyElement (string p0,string p1):base (p0,p1)
	{

		}
	
		
		public void Write (XmlWriter xml,gscxd context)
	{
		// When kplmf is null, nothing is written.
		if (kplmf != null)
		{
			xml.WriteStartElement (illbb.iaqrm(emarv), kplmf, emarv);
				xml.WriteEndElement();
		}
		}
	}
}
