using System.Xml;
namespace mzyzs
{
	internal class gieyq : pibhm
	{
		/// <summary>
		/// Gets the cached instance of <see cref="T:mzyzs.gieyq" /> for the given name and namespace, creating it if needed.
		/// </summary>
		/// <param name="name">Element name.</param>
		/// <param name="ns">Element namespace.</param>
		public static gieyq wamyf(string name, string ns)
		{
			// Cache key is namespace, slash, name: "urn:a" and "Item" give "urn:a/Item".
			gieyq instance = skizu.juqcm<gieyq>(ns + "/" + name);
			if (instance == null)
			{
				instance = new gieyq(name, ns);
				skizu.hjpzy(instance);
			}
			return instance;
		}
		public gieyq(string name, string ns)
			: base(name, ns)
		{
		}
		public void twhtb(XmlWriter writer, uajwv elementName)
		{
			// Both tags depend on zgslt, so this writes either an empty element or nothing.
			if (zgslt != null)
			{
				writer.WriteStartElement(mbdgz.lnstg(lllmd), zgslt, lllmd);
			}
			if (zgslt != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
