/*
 * Writes an empty XML element and hands out shared instances keyed by namespace and name, creating
 * and registering one when the lookup returns null.
 */
using System.Diagnostics.CodeAnalysis;
using System.IO.Compression;
using System.Net.Mail;
using System.Net.Mime;
using System.Net.Security;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using System.Xml.Schema;

using Rebex;
using Rebex.Mail;
using Rebex.Net;

namespace isowr {
internal class EmptyXmlElement : muxni {
public static EmptyXmlElement GetOrCreate(string name, string namespaceUri) {
// The key joins namespace and name with a slash, so "item" in "urn:a" gives "urn:a/item".
EmptyXmlElement element=yfhnt.gxscx<EmptyXmlElement>(namespaceUri+"/"+name);if(element==null){element=new EmptyXmlElement(name, namespaceUri);yfhnt.vaoey(element);}return element;
}
public EmptyXmlElement(string name, string namespaceUri) : base(name, namespaceUri) {
return;
}
public void WriteTo(System.Xml.XmlWriter writer, pgchs context) {
// Nothing is written when bmjeo is null; otherwise the start and end tags are written with no
// content between them.
if (bmjeo != null) writer.WriteStartElement(rftrk.xdadz(bsotp), bmjeo, bsotp);
if (bmjeo != null) writer.WriteEndElement();
return;
}}}
