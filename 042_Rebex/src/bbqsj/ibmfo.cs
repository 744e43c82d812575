/*
 * Writes a value's bqakm enum as an "Order" element in the Exchange services types namespace,
 * optionally wrapped in an element of its own; the static factory returns one shared instance per
 * namespace and name.
 */
using bbqsj;
using System;
using System.Xml;

namespace bbqsj {
  internal class ibmfo: elvgs {
    public static ibmfo okfmf(string name,string ns){
      // The cache key joins namespace and name with a slash, so ns "a" and name "B" give "a/B".
      ibmfo instance=tvtck.ikdix<ibmfo>(ns+"/"+name);
      if(instance==null){
        instance=new ibmfo(name,ns);
        tvtck.dptxk(instance);
      }
      return instance;
    }
    public ibmfo(string name,string ns):base(name,ns){
    }
    public void sdpwd(System.Xml.XmlWriter writer,goruz value){
      // A null fhhti means no wrapper element; the start and end checks must agree.
      if(fhhti!=null){
        writer.WriteStartElement(fzamb.sspci(sjjgf),fhhti,sjjgf);
      }
      
      mcajm.vdmdo(writer,(Enum)value.bqakm,"Order","http://schemas.microsoft.com/exchange/services/2006/types",vjkoz.kzczd);
      if(fhhti!=null){
        writer.WriteEndElement();
      }
    }
  }
}
