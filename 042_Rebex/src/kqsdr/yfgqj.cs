using System;
using System.Security;
using System.Runtime.Versioning;
namespace kqsdr
{    internal class EmptyElement : yqtuf { public static EmptyElement GetOrCreate(String p0, String p1) { EmptyElement a = ouohj.yicxi<EmptyElement>($"{p1}/{p0}"); if (a == null) { a = new EmptyElement(p0, p1); ouohj.xplzc(a); } return a; } public EmptyElement(String p0, String p1) : base(p0, p1) { } public void Write(System.Xml.XmlWriter p0, uzist p1) { if ((bpuqr != null)) { p0.WriteStartElement(gqdwy.cvqhv(spwzy), bpuqr, spwzy); } if ((bpuqr != null)) { p0.WriteEndElement(); } } } }
