/*
 * Caches element definitions by namespace and name, and writes a value's qyxtn as a Format element
 * in the Exchange types namespace, optionally inside a wrapper element.
 */
namespace lznoe;

using System.Xml;

internal class FormatElementDefinition : obxte
{
    // Every (namespace, local name) pair resolves to one shared instance.
    public static FormatElementDefinition GetOrCreate(string name, string ns)
    {
        // The key is namespace, slash, name (ns "urn:x" and name "Item" give "urn:x/Item"); a null
        // lookup result creates a new instance and registers it through ghwff.
        FormatElementDefinition result = qzkvc.ymuqp<FormatElementDefinition>(ns + "/" + name);
        if (result == null)
        {
            result = new FormatElementDefinition(name, ns);
            qzkvc.ghwff(result);
        }
        return result;
    }

    public FormatElementDefinition(string name, string ns)
        : base(name, ns)
    {
        
    }

    public void Write(XmlWriter writer, nkwxz value)
    {
        // With eflsk null, Format is written with no wrapper; otherwise this start and the end
        // below must stay paired.
        if (eflsk != null)
        {
            writer.WriteStartElement(xazjk.gvupz(wvgkm), eflsk, wvgkm);
        }

        flzet.yprtm(writer, value.qyxtn, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", uyrld.sicai);

        if (eflsk != null)
        {
            writer.WriteEndElement();
        }
    }
}
