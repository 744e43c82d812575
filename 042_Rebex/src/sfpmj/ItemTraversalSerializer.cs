/*
 * Maps the three pbpoj values to fixed traversal names. Write emits the name through an XmlWriter,
 * and ToText returns it. Both switches use the same pairs.
 */
using System.Xml;

namespace sfpmj
{
    internal class ItemTraversalSerializer
    {
        public static void Write(XmlWriter writer, pbpoj value)
        {
            switch (value)
            {
                case pbpoj.cxwsj:
                    // The same "Shallow" text comes from FolderTraversalSerializer for
                    // nbcyv.loyim, so the two types share this output.
                    writer.WriteValue("Shallow"); break;
                case pbpoj.rgpsc:
                    writer.WriteValue("SoftDeleted"); break;
                case pbpoj.dkhkh:
                    writer.WriteValue("Associated"); break;
                default:
                    // Any other value throws with nothing written, for example an integer cast to
                    // pbpoj that matches no case.
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }
        public static string ToText(pbpoj value)
        {
            switch (value)
            {
                case pbpoj.cxwsj:
                    return "Shallow";
                case pbpoj.rgpsc:
                    return "SoftDeleted";
                case pbpoj.dkhkh:
                    return "Associated";
                default:
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
}
