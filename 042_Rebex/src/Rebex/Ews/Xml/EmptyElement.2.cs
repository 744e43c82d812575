/*
 * Defines an XML element type with no content, cached per namespace and name in a shared registry,
 * and written as a start and end tag with nothing in between.
 */
using System.Xml;
namespace Rebex.Ews.Xml
{
	class EmptyElement : ElementType
	{
		public static EmptyElement GetOrCreate(string name,string ns)
		{
			// The registry key joins namespace and name with a slash, so one instance serves each
			// pair.
			EmptyElement element = TypeRegistry.Find<EmptyElement >(ns+"/"+name); 
			if(element == null) 
			{ 
				element = new EmptyElement(name,ns); 
				TypeRegistry.Register(element); 
			} 
			return element; 
		} 
		public EmptyElement(string name,string ns)
		:base(name,ns)
		{
		}
		public void Write(XmlWriter writer,ElementValue value)
		{
			// A null local name writes no tags at all.
			if(LocalName != null)
			{ 
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(Namespace),LocalName,Namespace); 
			} 
			if(LocalName != null) 
			{ 
				writer.WriteEndElement(); 
			}
		} 
	} 
} 
