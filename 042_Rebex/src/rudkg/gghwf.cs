/*
 * Writes operation input parameters as XML: each class is obtained through GetOrCreate, then its
 * Write emits an optional wrapper element around its content, which is MaxEntriesReturned for one
 * class and nothing for the other.
 */
using System.Xml;
namespace rudkg {
	// input parameters for an operation
	internal class MaxEntriesParameters:ukeen {
		public static MaxEntriesParameters GetOrCreate(string name,string ns) {
			// The key joins namespace and name with a slash, so ns "urn:x" and name "A" give
			// "urn:x/A"; on a null result a new instance is built and passed to tzomv.tyysn.
			MaxEntriesParameters instance=tzomv.ieqoa<MaxEntriesParameters>(ns+"/"+name);
			if(instance==null) {
				instance=new MaxEntriesParameters(name,ns);
				tzomv.tyysn(instance);
			}
			return instance;
		}

		public MaxEntriesParameters(string name,string ns):base(name,ns) {
		}


		public void Write(System.Xml.XmlWriter writer,gzpzb data) {
			if(rgtpb!=null) {
				writer.WriteStartElement(hjxpo.ggpqe(iduea),rgtpb,iduea);
			}

			// When data.mkayj is false, the MaxEntriesReturned element is left out entirely.
			if(data.mkayj) {		 
				sdrsw.spjkp(writer,data.cllap,@"MaxEntriesReturned",@"http://schemas.microsoft.com/exchange/services/2006/types",gygvb.qlxbj);
			}
	
			if(rgtpb!=null) {
				writer.WriteEndElement();
			}
		}


	}



	// input parameters for an operation
	internal class EmptyParameters:ukeen {
		public static EmptyParameters GetOrCreate(string name,string ns) {
			EmptyParameters instance=tzomv.ieqoa<EmptyParameters>(ns+"/"+name);
			if(instance==null) {
				instance=new EmptyParameters(name,ns);
				tzomv.tyysn(instance);
			}
			return instance;
		}

		public EmptyParameters(string name,string ns):base(name,ns) {
		}


		public void Write(System.Xml.XmlWriter writer,vuasr data) {
			if(rgtpb!=null) {
				writer.WriteStartElement(hjxpo.ggpqe(iduea),rgtpb,iduea);
			}
	
			// When rgtpb is null, this Write produces no output at all.
			if(rgtpb!=null) {
				writer.WriteEndElement();
			}
		}


	}

}
