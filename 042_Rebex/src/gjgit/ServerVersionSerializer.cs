/*
 * Translates lfxox values into the seven server-version tokens written into XML, either straight
 * to an XmlWriter or as a returned string. Both switches list the same seven pairs. A new version
 * needs a case in each, or it will serialize in one path and throw in the other.
 */
using System;
using System.Xml;

namespace gjgit {
    internal class ServerVersionSerializer {
        public static void WriteValue(XmlWriter writer, lfxox value) {
            switch (value) {
                case lfxox.cjalg:
                    writer.WriteValue("Exchange2007");
                    break;
                case lfxox.crnud:
                    writer.WriteValue("Exchange2010");
                    break;
                case lfxox.bqlgo:
                    writer.WriteValue("Exchange2010_SP1");
                    break;
                case lfxox.hgumn:
                    writer.WriteValue("Exchange2010_SP2");
                    break;
                // Case order does not affect the result: dfaxp maps to the 2007_SP1 token even
                // though it sits after the 2010 cases, because a switch matches by value, not by
                // position.
                case lfxox.dfaxp:
                    writer.WriteValue("Exchange2007_SP1");
                    break;
                case lfxox.xujsl:
                    writer.WriteValue("Exchange2013");
                    break;
                case lfxox.ztzse:
                    writer.WriteValue("Exchange2013_SP1");
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        public static string GetText(lfxox value) {
            switch (value) {
                // Mirrors WriteValue case by case, so each value returns exactly the string that
                // method would write, and unlisted values throw the same exception.
                case lfxox.cjalg:
                    return "Exchange2007";
                case lfxox.crnud:
                    return "Exchange2010";
                case lfxox.bqlgo:
                    return "Exchange2010_SP1";
                case lfxox.hgumn:
                    return "Exchange2010_SP2";
                case lfxox.dfaxp:
                    return "Exchange2007_SP1";
                case lfxox.xujsl:
                    return "Exchange2013";
                case lfxox.ztzse:
                    return "Exchange2013_SP1";
                default:
                    throw new ArgumentOutOfRangeException("value", vrqrg.uygol("Argument value '{0}' is out of range of valid values.", value));
            }
        }
    }
}
