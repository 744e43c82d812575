/*
 * Looks up or creates empty elements by namespace and name, and writes each as an XML element with
 * no content.
 */
using System.Xml;
using Rebex;
using Rebex.Mail;
using Rebex.Mime;
using Rebex.Mime.Headers;
using Rebex.Net;
namespace uspns{
internal class EmptyElement:ihqwy{
public static EmptyElement GetOrCreate(string elementName,string xmlNamespace){
// The key joins namespace and name with a slash, e.g. "urn:x" and "item" give "urn:x/item".
EmptyElement element = xgoad.qcjmw<EmptyElement>(xmlNamespace + "/" + elementName);
if(element==null){
element = new EmptyElement(elementName,xmlNamespace);
xgoad.gqsmz(element);}
return element;}

public EmptyElement(string elementName,string xmlNamespace):base(elementName,xmlNamespace){}

public void WriteTo(System.Xml.XmlWriter writer,utome options){
// Writes nothing when niikv is null.
if(niikv!=null){writer.WriteStartElement(kfprf.fjrul(fucnx),niikv,fucnx);}
if(niikv!=null){writer.WriteEndElement();}}
}}
