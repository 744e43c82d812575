/*
 * Writes value.irrqy as an Order element in the Exchange types namespace, optionally wrapped in
 * the element named by gsdeo; instances are looked up or created by a namespace/name key.
 */
namespace hpeju {
	internal class OrderTag : ofyfp {
		#region construction
		public static OrderTag GetOrCreate(
			string name,
			string @namespace)
		{
			var obj = rjlga.yrtoc<OrderTag>(@namespace + "/" + name);

			if (obj == null)
			{
				obj = new OrderTag(name, @namespace);
				rjlga.ffmgj(obj);
			}

			return obj;
		}

		/// <summary>
		/// Create tag
		/// </summary>
		/// <param name="name">name</param>
		/// <param name="namespace">namespace</param>
		public OrderTag(
			string name,
			string @namespace)
			: base(name, @namespace)
		{

		}

		#endregion

		
		#region write
		public void Write(System.Xml.XmlWriter w, jxeay value) {
			if (gsdeo!= null) {
				w.WriteStartElement(ikdmv.bxteb(govdu), gsdeo, govdu);
			}
			luswg.jjdxq(w, value.irrqy, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", rwkiv.uddmq);
			// Same guard as the start element, so a null gsdeo leaves only the Order element.
			if (gsdeo!= null) {
				w.WriteEndElement();
			}
		}
		#endregion
	}
}
