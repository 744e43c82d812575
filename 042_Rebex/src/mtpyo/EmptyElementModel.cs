/*
 * Writes an XML element that has no content, and keeps one shared instance per model and name by
 * looking it up before creating and registering a new one.
 */
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

#pragma warning disable 1591
using cljfm;

namespace mtpyo 
{
internal class EmptyElementModel : zjonm
{
	/// <summary>
	/// The lookup key joins model id and name with a slash, so model "m1" and name "x" give "m1/x".
	/// </summary>
	public static EmptyElementModel GetOrCreate(string name, string modelId) {
		EmptyElementModel obj;
		obj = trkgq.ftknl<EmptyElementModel>(modelId + "/" + name);
		if (obj == null) {
			obj = new EmptyElementModel(name, modelId);
			trkgq.noymn(obj);
		}
		return obj;
	}


	public EmptyElementModel(string name, string modelId): base(name, modelId) { }


	public void WriteElement(System.Xml.XmlWriter writer, zmwcn context) {
	
		// Nothing is written between start and end, so the element stays empty; when ibhdm is
		// null, no element is written at all.
		if (ibhdm != null) { writer.WriteStartElement(omlvh.jyhzb(wqzpj), ibhdm, wqzpj);  }
				
		if (ibhdm != null) { writer.WriteEndElement(); }
	
    }
}
}
#pragma warning restore 1591
