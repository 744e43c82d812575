/*
 * Writes the ybxzl enum of an inlfi value as a Format element in the Exchange 2006 types
 * namespace, optionally inside an outer element. GetOrCreate hands out one shared instance per
 * namespace and local name through ejldd.
 */
#region Generated code.

namespace qqufa
{
  using System;
  using System.Xml;
  using System.Net.Security;
  using System.Security.Cryptography;


  internal class FormatElementSerializer : umwao
  {




    public static FormatElementSerializer GetOrCreate(string localName, string namespaceUri)
    {
      // The lookup key joins the namespace and local name with a slash, so "urn:a" and "Fmt" give
      // "urn:a/Fmt".
      FormatElementSerializer serializer = ejldd.cjsdh<FormatElementSerializer>(namespaceUri + "/" + localName);
      if (serializer == null)
      {
        serializer = new FormatElementSerializer(localName, namespaceUri);
        ejldd.bmhlu(serializer);
      }
      return serializer;
    }



    public FormatElementSerializer(string localName, string namespaceUri) : base(localName, namespaceUri)
    {
    }

    public void Write(XmlWriter writer, inlfi value)
    {
      // The start and end tags are both guarded by the same uujkm check, so they stay paired.
      if (uujkm != null)
        writer.WriteStartElement(qgqra.lzgkc(jbift), uujkm, jbift);

      kcaue.htsej(writer, (Enum)value.ybxzl, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", vycxn.dmufv);
      if (uujkm != null)
        writer.WriteEndElement();
    }

  }

}

#endregion Generated code.
