/*
 * Finds an instance by combined key, creating and registering one if none is found, and writes
 * itself as an empty XML element.
 */
using System.Security.Cryptography.X509Certificates;
using System.Xml;

namespace juwep
{
    /// <summary>
    /// ObjectId.
    /// </summary>
	internal class bzvpm : pzohv
	{
		// Methods
		public static bzvpm zwiii(string Id, string changeKey)
		{
			// The key puts changeKey first, so Id "a" with changeKey "b" gives "b/a".
			bzvpm id = pzfkm.jkqwm<bzvpm>(changeKey + "/" + Id);
			if (id == null)
			{
				id = new bzvpm(Id, changeKey);
				pzfkm.svsks(id);
			}
			return id;
		}

		// Constructor
		public bzvpm(string Id, string changeKey) : base(Id, changeKey)
		{
		}


		public void cpjqh(XmlWriter w, mmydf e)
		{
			if (this.nulir != null)
			{
				w.WriteStartElement(rkyfx.eqczd(this.aofhb), this.nulir, this.aofhb);
		    }
			// Nothing is written between start and end, so the element stays empty; a null nulir
			// writes nothing.
			if (this.nulir != null)
			{
				w.WriteEndElement();
			}
		}
	}
}
