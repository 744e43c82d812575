/*
 * Writes a tuqcz value. The output is an optional wrapper, then a folder identifier chosen by the
 * runtime type of pjqlx. After that comes an Updates element with one child per mioba entry. Each
 * entry is routed by exact type to the delete, append or set-field serializer.
 */
namespace alvodor {
	using ugqqb = vavzd.zxsju;
	
	internal class krfne : nchqh<tuqcz> {
		private objhy folderIdSerializer;
		
		private bniss distinguishedFolderIdSerializer;
		
		private wgbbz deleteFieldSerializer;
		
		private oykxf appendFieldSerializer;
		
		private hxubs setFieldSerializer;
		
		public static krfne oogdm(string name, string ns) {
			krfne instance = cilai.uohqr<krfne>(ns + "/" + name);
			if (instance == null) {
				instance = new krfne(name, ns);
				cilai.mmgtf(instance);
			}
			return instance;
		}
		
		public krfne(string name, string ns) : 
				base(name, ns) {
		}
		
		public override void jsriw(System.Xml.XmlWriter writer, tuqcz value) {
			if (uhbjz != null) {
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
			}
			
			if (value.pjqlx != null) {
				// This is an exact type comparison: a subclass instance of jjddm or ewkjg matches
				// neither branch and writes no identifier.
				if ((value.pjqlx.GetType() == typeof(jjddm))) {
					folderIdSerializer = objhy.vinwc("FolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
					folderIdSerializer.jsriw(writer, ((jjddm)(value.pjqlx)));
				}
				if ((value.pjqlx.GetType() == typeof(ewkjg))) {
					distinguishedFolderIdSerializer = bniss.pucrm("DistinguishedFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
					distinguishedFolderIdSerializer.jsriw(writer, ((ewkjg)(value.pjqlx)));
				}
			}
			if (value.mioba != null) {
				// Updates is written with prefix t whenever mioba is non-null, even when it has
				// zero entries.
				writer.WriteStartElement("t", "Updates", "http://schemas.microsoft.com/exchange/services/2006/types");
				// Entries are written in list order. An entry whose type is not exactly albjl,
				// nwztl or tbjgi is skipped, and a null entry makes GetType throw.
				foreach (rwnzz update in value.mioba) {
					if ((update.GetType() == typeof(albjl))) {
						// The field is reassigned here on every matching entry, so it holds the
						// serializer fetched last.
						deleteFieldSerializer = wgbbz.obscg("DeleteFolderField", "http://schemas.microsoft.com/exchange/services/2006/types");
						deleteFieldSerializer.jsriw(writer, ((albjl)(update)));
					}
					if ((update.GetType() == typeof(nwztl))) {
						appendFieldSerializer = oykxf.pyirc("AppendToFolderField", "http://schemas.microsoft.com/exchange/services/2006/types");
						appendFieldSerializer.jsriw(writer, ((nwztl)(update)));
					}
					if ((update.GetType() == typeof(tbjgi))) {
						setFieldSerializer = hxubs.glssf("SetFolderField", "http://schemas.microsoft.com/exchange/services/2006/types");
						setFieldSerializer.jsriw(writer, ((tbjgi)(update)));
					}
				}
				writer.WriteEndElement();
			}
			if (uhbjz != null) {
				writer.WriteEndElement();
			}
		}
	}
}
