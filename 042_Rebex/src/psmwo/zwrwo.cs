/*
 * Writes a childless XML element, and returns one shared instance per namespace and name.
 */
using System.Xml;
using System.Security.Cryptography;

using Rebex;
using Rebex.Net;
using Rebex.Mime;
using Rebex.Mime.Headers;
using Rebex.Networking;
namespace psmwo{internal    class EmptyElement:tahkh{public         static EmptyElement GetOrCreate(string name,string namespaceUri){EmptyElement result=lfgrd.eckhf<EmptyElement>(namespaceUri+"/"+name);if(result==null){result=new EmptyElement(name,namespaceUri);lfgrd.hgvpk(result);}
// The lookup key joins namespace and name with a slash, so "item" in "urn:a" becomes "urn:a/item";
// on a miss a new instance is created and registered.
return result;}
public EmptyElement(string name,string namespaceUri):base(name,namespaceUri){}

         /// <summary>
         /// Start and end tags are written back to back, so no content is written; nothing at all
         /// is written when kthil is null.
         /// </summary>
         public                             void  WriteElement(XmlWriter  writer,psasl  sectioner){if(kthil!=null){writer.WriteStartElement(qkwlo.pwiss(fbthq), kthil, fbthq);}
if(kthil !=      null)writer     .WriteEndElement();}    }}
