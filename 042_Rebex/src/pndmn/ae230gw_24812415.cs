/*
 * Builds writers for parts of a request: GetOrCreate looks up a writer under the key ns + "/" +
 * name and, on a null result, builds one and passes it to kelvn.oxhkp. Each Write wraps its output
 * in an element only when iejdl is set.
 */
using System.Xml;
using Rebex;
using Rebex.Net;

namespace pndmn
{
	// writes the MaxEntriesReturned part of a request
	internal class MaxEntriesWriter : fpmpq
	{
      public static MaxEntriesWriter GetOrCreate(string name, string ns)
      {
         // For name "Foo" and ns "urn:x" the key is "urn:x/Foo".
         MaxEntriesWriter writer = kelvn.aocue<MaxEntriesWriter>(ns + "/" + name);

         if (writer == null)
         {
            writer = new MaxEntriesWriter(name, ns);
            kelvn.oxhkp(writer);
         }

         return writer;
      }
	    public MaxEntriesWriter(string p0, string p1) : base(p0, p1)
		{
		}

      public void Write(XmlWriter p0, gpdxd p1)
      {
         // When iejdl is null, no wrapper is written and output goes into the current element.
         if (iejdl != null)
         {
            p0.WriteStartElement(cvjkz.wwnjj(rrfkv), iejdl, rrfkv);
         }
         // MaxEntriesReturned is written only when p1.pqndm is true; otherwise any wrapper stays
         // empty.
         if (p1.pqndm)
         {
            awbry.gbdrl(p0, p1.mklpp, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", mnazj.ocgff);
         }
         if (iejdl != null)
         {
            p0.WriteEndElement();
         }
      }
	}

	// writes an element without content
	internal class EmptyElementWriter : fpmpq
	{
      public static EmptyElementWriter GetOrCreate(string name, string ns)
      {
         EmptyElementWriter writer = kelvn.aocue<EmptyElementWriter>(ns + "/" + name);

         if (writer == null)
         {
            writer = new EmptyElementWriter(name, ns);
            kelvn.oxhkp(writer);
         }

         return writer;
      }
	    public EmptyElementWriter(string p0, string p1) : base(p0, p1)
		{
		}

      public void Write(XmlWriter p0, vsrbp p1)
      {
         if (iejdl != null)
         {
            p0.WriteStartElement(cvjkz.wwnjj(rrfkv), iejdl, rrfkv);
         }
         // This check must match the one above so every start element gets its end.
         if (iejdl != null)
         {
            p0.WriteEndElement();
         }
      }
	}

}
