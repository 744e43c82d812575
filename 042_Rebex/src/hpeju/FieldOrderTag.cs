/*
 * Writes an ordering field reference as XML: an optional wrapper element holding one
 * IndexedFieldURI, ExtendedFieldURI or FieldURI child, picked by the runtime type of value.bhhzc.
 * GetOrCreate finds instances by a namespace/name key through rjlga and registers new ones.
 */
namespace hpeju {
	internal class FieldOrderTag : ofyfp {
		#region construction
		private gkmfg indexedFieldUriTag;

		private hhoyw extendedFieldUriTag;

		private azpcp fieldUriTag;

		public static FieldOrderTag GetOrCreate(
			string name,
			string @namespace)
		{
			var obj = rjlga.yrtoc<FieldOrderTag>(@namespace + "/" + name);

			if (obj == null)
			{
				obj = new FieldOrderTag(name, @namespace);
				rjlga.ffmgj(obj);
			}

			return obj;
		}

		/// <summary>
		/// Create tag
		/// </summary>
		/// <param name="name">name</param>
		/// <param name="namespace">namespace</param>
		public FieldOrderTag(
			string name,
			string @namespace)
			: base(name, @namespace)
		{

		}

		#endregion

		#region write
		public void Write(System.Xml.XmlWriter w, gcpdj value) {
			// Start and end are both guarded by gsdeo, so a null gsdeo writes the child alone and
			// the nesting stays balanced.
			if (gsdeo!= null) {
				w.WriteStartElement(ikdmv.bxteb(govdu), gsdeo, govdu);
			}
			if (value.bhhzc!= null) {
				// Exact type equality: at most one branch runs, and a subclass of these types
				// writes nothing.
				if (value.bhhzc.GetType() == typeof(doxwu)) {
					indexedFieldUriTag = gkmfg.vmnon("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					indexedFieldUriTag.hudcl(w, (doxwu)(object)value.bhhzc);
				}
				if (value.bhhzc.GetType() == typeof(hymjy)) {
					extendedFieldUriTag = hhoyw.ygslg("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					extendedFieldUriTag.hudcl(w, (hymjy)(object)value.bhhzc);
				}
				if (value.bhhzc.GetType() == typeof(murzo)) {
					fieldUriTag = azpcp.erlyc("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					fieldUriTag.hudcl(w, (murzo)(object)value.bhhzc);
				}
			}
			if (gsdeo!= null) {
				w.WriteEndElement();
			}
		}
		#endregion
	}
}
