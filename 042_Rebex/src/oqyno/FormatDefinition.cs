/*
 * Reuses or creates one FormatDefinition per namespace and name, and writes an item's ysynj value
 * as a Format element, wrapped in an nbbro element when that is set.
 */
using System.Xml;

namespace oqyno{
	internal class FormatDefinition : smxpq{
		public static FormatDefinition GetInstance( string name, string namespaceUri) {
			// The key joins namespace and name with "/"; on a miss, a new definition is
			// registered.
			FormatDefinition definition= tnjzi.vnqzg< FormatDefinition>( namespaceUri+"/"+name);
			if(definition==null){
				definition=new FormatDefinition( name, namespaceUri);
				tnjzi.uuzih( definition);
			};
			return definition;
		}
		
		public FormatDefinition( string name, string namespaceUri) : base( name, namespaceUri) {
		}

		public void WriteFormat( System.Xml.XmlWriter writer, bbahq item) {
			if ( nbbro != null) {
				writer.WriteStartElement( xelzc.nbafb( dtokx), nbbro, dtokx);
			};
			txyqa.cpqlv( writer, item.ysynj, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", evjtj.lpivx);
			// Same check as the start tag, so the elements stay balanced.
			if ( nbbro != null) {
				writer.WriteEndElement();
			};
		}
	}
}
