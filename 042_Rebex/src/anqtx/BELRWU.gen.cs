/*
 * Returns cached viing instances keyed by namespace and element name, and writes one XML element
 * when vxmgv is set.
 */
namespace anqtx {
using System.Xml.Serialization;
using System.Xml.Schema;
using x=anqtx.iqokytdn;
using m=anqtx.omdr;
using d=anqtx.pmlcaxr;
internal class viing : bwmvb {
   /// <summary>
   /// The cache key joins namespace and name with a slash, so "urn:a" and "item" give "urn:a/item";
   /// on a miss the new instance goes to lwocp.juknk.
   /// </summary>
   public static viing vypqr(string elementName, string xmlNamespace){viing cached=lwocp.glybm<viing>(xmlNamespace+"/"+elementName); if(cached!=null)return cached; viing created=new viing(elementName,xmlNamespace); lwocp.juknk(created); return created;
   }
   public viing(string elementName, string xmlNamespace) : 
           base(elementName, xmlNamespace) {
   }
   public void ccfww(System.Xml.XmlWriter writer, upibu serializer) {
      // With vxmgv null, nothing is written.
      if ((this.vxmgv != null)) {
         writer.WriteStartElement(cuaui.pxnjz(wgare), this.vxmgv, wgare);
         if ((this.vxmgv != null)) {
            writer.WriteEndElement();
         }
      }
   }
}
}
