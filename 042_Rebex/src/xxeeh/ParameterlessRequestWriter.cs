/*
 * Writes a pmjpm as an XML request that carries nothing of its own: the optional wrapper element
 * around whatever the gfgof writer emits for the data.
 */
using System.Xml;
using xxeeh;
namespace xxeeh
{
	internal class ParameterlessRequestWriter : sqdeb<pmjpm> 
	{
		private gfgof baseWriter;
		public static ParameterlessRequestWriter GetOrCreate(string elementName, string xmlNamespace)
		{
			ParameterlessRequestWriter result;
			result = zisuh.wrqqn<ParameterlessRequestWriter>(xmlNamespace + "/" + elementName);
			if (result == null)
			{
				result = new ParameterlessRequestWriter(elementName, xmlNamespace);
				zisuh.gbcdu(result);
			}
			return result;
		}

		public ParameterlessRequestWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseWriter = gfgof.sjzqy(null, xmlNamespace);
		}

		public override void mrrhq(XmlWriter w, pmjpm data)
		{
			// When zimpc is null, no element is opened or closed, and the gfgof output lands
			// inside whatever element the caller has open.
			if (zimpc != null)
				w.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
			baseWriter.vxjfp(w, data);
			if (zimpc != null)
				w.WriteEndElement();
		}
	}
}
