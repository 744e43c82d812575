/*
 * Writes Exchange Web Services sort-order and field-path values as XML, optionally wrapped in an
 * element named by cblyl. GetOrCreate looks each serializer up in cxggj by namespace and name and
 * registers a new one when none is found. FieldPathSerializer chooses its child element by the
 * exact runtime type of bxtpf.
 */
using System.Xml;
namespace yfzek{
internal class SortOrderSerializer:mxxoh
{
	public static SortOrderSerializer GetOrCreate(string name,string ns)
	{
		// The key joins namespace and name with a slash, so name "Order" in namespace "t" gives
		// "t/Order".
		SortOrderSerializer obj=cxggj.qakjw<SortOrderSerializer>(ns+"/"+name);
		if(obj==null)
		{
			obj=new SortOrderSerializer(name,ns);
			cxggj.hdkie(obj);
		}
		return obj;
	}
	public SortOrderSerializer(string name,string ns):base(name,ns)
	{
	}
	public void Write(XmlWriter writer,bzvhc value)
	{
		// With cblyl null, Order is written straight into the caller's open element, and the
		// matching end-element check skips closing.
		if(cblyl!=null)
		{
			writer.WriteStartElement(hador.ijlcm(mgrlf),cblyl,mgrlf);
		}
		wtvjm.wsjcd(writer,value.hehvp,"Order","http://schemas.microsoft.com/exchange/services/2006/types",uiesw.qccke);
		if(cblyl!=null)
		{
			writer.WriteEndElement();
		}
	}
}
internal class FieldPathSerializer:mxxoh
{
	private xnjiq indexedFieldSerializer;
	private wzjax extendedFieldSerializer;
	private ntmit fieldSerializer;
	public static FieldPathSerializer GetOrCreate(string name,string ns)
	{
		FieldPathSerializer obj=cxggj.qakjw<FieldPathSerializer>(ns+"/"+name);
		if(obj==null)
		{
			obj=new FieldPathSerializer(name,ns);
			cxggj.hdkie(obj);
		}
		return obj;
	}
	public FieldPathSerializer(string name,string ns):base(name,ns)
	{
	}
	public void Write(XmlWriter writer,xoetw value)
	{
		if(cblyl!=null)
		{
			writer.WriteStartElement(hador.ijlcm(mgrlf),cblyl,mgrlf);
		}
		if(value.bxtpf!=null)
		{
			// Exact type comparison means a subclass matches no branch and writes nothing, as does
			// a null bxtpf.
			if(value.bxtpf.GetType()==typeof(gcaip))
			{
				indexedFieldSerializer=xnjiq.puife("IndexedFieldURI","http://schemas.microsoft.com/exchange/services/2006/types");
				indexedFieldSerializer.ahwjt(writer,(gcaip)(object)value.bxtpf);
			}
			if(value.bxtpf.GetType()==typeof(pdxoy))
			{
				extendedFieldSerializer=wzjax.mwwpp("ExtendedFieldURI","http://schemas.microsoft.com/exchange/services/2006/types");
				extendedFieldSerializer.ahwjt(writer,(pdxoy)(object)value.bxtpf);
			}
			if(value.bxtpf.GetType()==typeof(orlnf))
			{
				fieldSerializer=ntmit.udgui("FieldURI","http://schemas.microsoft.com/exchange/services/2006/types");
				fieldSerializer.ahwjt(writer,(orlnf)(object)value.bxtpf);
			}
		}
		if(cblyl!=null)
		{
			writer.WriteEndElement();
		}
	}
}
}
