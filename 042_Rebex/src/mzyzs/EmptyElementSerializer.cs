/*
 * Returns a cached serializer for each namespace and name pair, creating and registering one when
 * none is cached, and writes an element with no content.
 */
using mzwai;
using System.Xml;

namespace mzyzs {
	internal class EmptyElementSerializer : pibhm {
		public static EmptyElementSerializer GetOrCreate(string name,string ns) {
			// The cache key joins namespace and name with a slash, so "urn:a" and "b" give
			// "urn:a/b".
			EmptyElementSerializer asy = skizu.juqcm<EmptyElementSerializer>(ns + "/" + name);
			if(asy == null) {
				asy = new EmptyElementSerializer(name, ns);
				skizu.hjpzy(asy);
			}
			return asy;
		}
		public EmptyElementSerializer(string name , string ns ) : base(name, ns) { } 
		public void WriteEmpty(XmlWriter writer, rvstz context) {
			if (this.zgslt != null) {
				writer.WriteStartElement(mbdgz.lnstg(this.lllmd), this.zgslt, this.lllmd);
			}
			if (this.zgslt != null) {
				writer.WriteEndElement();
			}
		}
	}
}
