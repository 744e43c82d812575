/*
 * Translates a vnkqu value into one of nine XML action names. WriteValue writes the name into the
 * caller's XmlWriter, and ToXmlValue returns the same name as a string. The two switches list the
 * members in the same order and must be kept in step. A value outside the nine cases, such as an
 * out-of-range integer cast, throws ArgumentOutOfRangeException from either method.
 */
namespace sfpmj {
    using System;
    using System.Xml;

    internal class ConversationActionTypeConverter {
        public static void WriteValue(System.Xml.XmlWriter xml, vnkqu value) {
            switch(value) {
                case vnkqu.cnnmx:
                    // The first three cases give names that start with "Always"; "Delete" and
                    // "Move" below are separate members with their own strings.
                    xml.WriteValue("AlwaysCategorize");
                    break;
                case vnkqu.fmkgs:
                    xml.WriteValue("AlwaysDelete");
                    break;
                case vnkqu.cfozd:
                    xml.WriteValue("AlwaysMove");
                    break;
                // "Delete" is also the text RetentionActionTypeConverter writes for halct.enyum,
                // so identical output can come from different enum types.
                case vnkqu.aompt:
                    xml.WriteValue("Delete");
                    break;
                case vnkqu.damqy:
                    xml.WriteValue("Move");
                    break;
                case vnkqu.fufgm:
                    xml.WriteValue("Copy");
                    break;
                case vnkqu.mfqcm:
                    xml.WriteValue("SetReadState");
                    break;
                case vnkqu.tgtft:
                    xml.WriteValue("SetRetentionPolicy");
                    break;
                case vnkqu.frjep:
                    xml.WriteValue("Flag");
                    break;
                default:
                    // Thrown before anything is written, so a failed call leaves the XmlWriter as
                    // it was.
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        /// <summary>
        /// Returns the name rather than writing it. For example, vnkqu.mfqcm gives "SetReadState"
        /// and vnkqu.frjep gives "Flag".
        /// </summary>
        public static string ToXmlValue(vnkqu value) {
            switch(value) {
                case vnkqu.cnnmx:
                    return "AlwaysCategorize";
                case vnkqu.fmkgs:
                    return "AlwaysDelete";
                case vnkqu.cfozd:
                    return "AlwaysMove";
                case vnkqu.aompt:
                    return "Delete";
                case vnkqu.damqy:
                    return "Move";
                case vnkqu.fufgm:
                    return "Copy";
                case vnkqu.mfqcm:
                    return "SetReadState";
                case vnkqu.tgtft:
                    return "SetRetentionPolicy";
                case vnkqu.frjep:
                    return "Flag";
                default:
                    throw new System.ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", value));
            }
        }

    }

}
