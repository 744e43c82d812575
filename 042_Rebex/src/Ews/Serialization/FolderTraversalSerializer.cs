/*
 * Converts FolderTraversal, Shallow or Deep, to its XML text via an XmlWriter or as a returned
 * string; the two methods repeat one mapping and must be kept in step.
 */
namespace Ews.Serialization {
    using System;
    using System.Xml;

    internal class FolderTraversalSerializer {
        public static void Write(XmlWriter writer, FolderTraversal value) {
            FolderTraversal current;
            current = value;
            // WriteValue adds text to whatever element or attribute the caller has open.
            switch (current)
            {
                case FolderTraversal.Shallow:
                    writer.WriteValue("Shallow");
                    break;
                case FolderTraversal.Deep:
                    writer.WriteValue("Deep");
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.",((FolderTraversal) (value))));;
            }
        }

        public static string ToXmlString(FolderTraversal value) {
            FolderTraversal current;
            current = value;
            switch (current)
            {
                case FolderTraversal.Shallow:
                    return "Shallow";
                case FolderTraversal.Deep:
                    return "Deep";
                // Any other value, such as a cast integer, throws rather than defaulting to either
                // spelling.
                default:
                    throw new ArgumentOutOfRangeException("value", StringHelper.Format("Argument value '{0}' is out of range of valid values.",((FolderTraversal) (value))));;
            }
        }
    }
}
