/*
 * Writes a field reference as XML, optionally inside its own element; the static factory reuses
 * one registered instance per namespace and name. atpoi picks the child element from the exact
 * runtime type of value.vhcnj: ctijd becomes IndexedFieldURI, xmuza ExtendedFieldURI, stgfa
 * FieldURI.
 */
using bbqsj;
using System.Xml;

namespace bbqsj {
  internal class xpuhs: elvgs {
    /// <summary>
    /// These writer fields are replaced on every atpoi call that matches their type.
    /// </summary>
    private nyrnf indexedFieldWriter;
    private xzqhj extendedFieldWriter;
    private mqjaj fieldWriter;
    public static xpuhs vauen(string name,string ns){
      xpuhs instance=tvtck.ikdix<xpuhs>(ns+"/"+name);
      if(instance==null){
        instance=new xpuhs(name,ns);
        tvtck.dptxk(instance);
      }
      return instance;
    }
    public xpuhs(string name,string ns):base(name,ns){
    }
    public void atpoi(System.Xml.XmlWriter writer,rgdcg value){
      if(fhhti!=null){
        writer.WriteStartElement(fzamb.sspci(sjjgf),fhhti,sjjgf);
      }
      
      // A null vhcnj, or one of another type, writes no child, leaving only the wrapper if fhhti
      // is set.
      if(value.vhcnj!=null){
        // GetType equality is exact, so a subclass of ctijd matches no branch.
        if(value.vhcnj.GetType()==typeof(ctijd)){
          indexedFieldWriter=nyrnf.sdtbv("IndexedFieldURI","http://schemas.microsoft.com/exchange/services/2006/types");
          indexedFieldWriter.kmuwj(writer,(ctijd)value.vhcnj);
        }
        if(value.vhcnj.GetType()==typeof(xmuza)){
          extendedFieldWriter=xzqhj.ztcnc("ExtendedFieldURI","http://schemas.microsoft.com/exchange/services/2006/types");
          extendedFieldWriter.kmuwj(writer,(xmuza)value.vhcnj);
        }
        if(value.vhcnj.GetType()==typeof(stgfa)){
          fieldWriter=mqjaj.pxkco("FieldURI","http://schemas.microsoft.com/exchange/services/2006/types");
          fieldWriter.kmuwj(writer,(stgfa)value.vhcnj);
        }
      }
      // Closes only the element opened above when fhhti was set.
      if(fhhti!=null){
        writer.WriteEndElement();
      }
    }
  }
}
