using ahpgt;
using bisnr;
using bpdtq;
using ibwmu;
using nzbdr;
using System.Xml;
using wjrme;
using zoavj;

namespace tvjhw;

/// <summary>
/// Represents the <c>Format</c> element in the EWS schema. 
/// </summary>
/// <remarks>
/// <para>
/// For more information on the <c>Format</c> element, see the 
/// <see href="http://msdn.microsoft.com/en-us/library/aa563309.aspx">MSDN documentation</see>.
/// </para>
/// </remarks>
/// <exclude/>
internal class ShapeAttribute : GenericAttribute
{
    /// <summary>
    /// Gets the cached <see cref="ShapeAttribute"/> instance for the given name and prefix, creating it when missing. 
    /// </summary>
    /// <param name="name">The name.</param>
    /// <param name="format">The format.</param>
    /// <returns>The instance of the <c>ShapeAttribute</c> class for the given combination of the <c>name</c> and <c>format</c> arguments.</returns>
    public static ShapeAttribute Create(string name, string format)
    {
        // The key joins the second argument, which the constructor takes as the prefix, and the
        // name with a slash; for example, name "Shape" with format "t" gives "t/Shape".
        ShapeAttribute s = IndexedAttribute.GetCached<ShapeAttribute>(format + '/' + name);

        if (s == null)
        {
            s = new ShapeAttribute(name, format);
            IndexedAttribute.AddCached(s);
        }

        return s;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ShapeAttribute"/> class.
    /// </summary>
    /// <param name="name">The name of the format.</param>
    /// <param name="prefix">The shape prefix.</param>
    public ShapeAttribute(string name, string prefix)
        : base(name, prefix)
    {
    }


    /// <summary>
    /// Writes the <c>Format</c> element into the specified XML writer.
    /// </summary>
    /// <param name="writer">The writer.</param>
    /// <param name="value">The value.</param>
    public void WriteToXml(XmlWriter writer, ItemShape value)
    {
        // A null prefix writes the Format element bare, with no parent. This check and the one
        // after the write must agree, or the start and end elements won't balance.
        if (prefix != null)
        {
            writer.WriteStartElement(XmlHelper.StripPrefix(namespaceUri), prefix, namespaceUri);
        }

        // Format always goes in the types namespace, with or without a parent.
        XmlEnumWriter.WriteEnum(writer, value.Format, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", EnumWriteMode.Space);

        if (prefix != null)
        {
            writer.WriteEndElement();
        }
    }

}
