/*
 * Writes a sort-order value as XML, optionally inside a wrapper element, by picking one of three
 * field serializers based on the runtime type of value.ykixe and writing that field under the
 * Exchange types namespace. Instances are reused through aenhr, keyed by namespace and name.
 */
using System.Xml;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using Rebex;

namespace sgekf
{
	class SortOrderElementSerializer : pcysl
	{
		private pmruv indexedFieldSerializer;
		private jhvwe extendedFieldSerializer;
		private vhsfc fieldSerializer;
		/// <summary>
		/// Builds the key "rootNamespace/display"; on a miss it creates an instance and hands it to
		/// aenhr.gdpdu.
		/// </summary>
		public static SortOrderElementSerializer GetSerializer(string display,string rootNamespace)
		{
			SortOrderElementSerializer mp=aenhr.dgpeu<SortOrderElementSerializer>(rootNamespace+"/"+display);
			if(mp==null)
			{
				mp=new SortOrderElementSerializer(display,rootNamespace);
				aenhr.gdpdu(mp);
			}
			return mp;
		}
		public SortOrderElementSerializer(string display,string rootNamespace) : base(display,rootNamespace)
		{}
		public void Serialize(XmlWriter writer,jmvwz value)
		{
			// The wrapper is opened only when txkaf is set, and the end check uses the same
			// condition so the tags stay paired.
			if(txkaf!=null)writer.WriteStartElement(qghsu.rndig(wgxek),txkaf,wgxek);
			// Exact type comparison, so a subclass matches no branch; a null ykixe writes only the
			// wrapper.
			if(value.ykixe!=null&&value.ykixe.GetType()==typeof(aksuq))
			{
				indexedFieldSerializer=pmruv.zejqa("IndexedFieldURI","http://schemas.microsoft.com/exchange/services/2006/types");
				indexedFieldSerializer.fnqpv(writer,(aksuq)(object)value.ykixe);
			}
			if(value.ykixe!=null&&value.ykixe.GetType()==typeof(nxefe))
			{
				extendedFieldSerializer=jhvwe.rpssw("ExtendedFieldURI","http://schemas.microsoft.com/exchange/services/2006/types");
				extendedFieldSerializer.fnqpv(writer,(nxefe)(object)value.ykixe);
			}
			if(value.ykixe!=null&&value.ykixe.GetType()==typeof(yluni))
			{
				fieldSerializer=vhsfc.gnlyu("FieldURI","http://schemas.microsoft.com/exchange/services/2006/types");
				fieldSerializer.fnqpv(writer,(yluni)(object)value.ykixe);
			}
			if(txkaf!=null)writer.WriteEndElement();
		}
	}
}
