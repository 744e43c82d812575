/*
 * Caches one instance per namespace and name, and writes it as an element with no attributes or
 * content.
 */
using System.Xml;

namespace Ews.Schema {
internal class EmptyElement :ElementName {
	#region Static members

	public static EmptyElement GetOrCreate(string name, string ns){
		// The cache key joins namespace and name, so "Id" in "urn:a" looks up "urn:a/Id"; on a
		// miss a new instance is created and registered.
		EmptyElement ret=ElementCache.Find<EmptyElement>(ns+"/"+name);
		if(ret==null){
			ret=new EmptyElement(name,ns);
			ElementCache.Register(ret);
		}
		return ret;
	}

	#endregion

	#region Constructor/Destructor

	public EmptyElement(string name,string ns):base(name,ns){}

	#endregion

	#region Implementation

	public void Write(XmlWriter writer,SerializationContext context){
		// A null LocalName writes nothing; otherwise the start and end calls together produce an
		// empty element with the prefix looked up for its namespace.
		if (this.LocalName!=null){
			writer.WriteStartElement(NamespacePrefixes.GetPrefix(this.Namespace), this.LocalName, this.Namespace);
		}
		if (this.LocalName!=null){
			writer.WriteEndElement();
		}
	}

	#endregion

	}
}
