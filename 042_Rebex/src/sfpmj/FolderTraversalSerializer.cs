/*
 * Maps the two nbcyv values to fixed traversal names. Write emits the name through an XmlWriter,
 * and ToText returns it.
 */
using System.Xml;

namespace sfpmj
{
    internal class FolderTraversalSerializer
    {
        public static void Write(XmlWriter writer, nbcyv value)
        {
            switch (value)
            {
                case nbcyv.loyim:
                    // ItemTraversalSerializer writes the same "Shallow" text for pbpoj.cxwsj, so
                    // the output alone does not tell which of the two types produced it.
                    writer.WriteValue("Shallow"); break;
                case nbcyv.mwggb:
                    writer.WriteValue("Deep"); break;
                default:
                    // Unlisted values throw here with nothing written.
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }
        public static string ToText(nbcyv value)
        {
            switch (value)
            {
                case nbcyv.loyim:
                    return "Shallow";
                case nbcyv.mwggb:
                    return "Deep";
                default:
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
}
