/*
 * Handles PredictedMessageActionType, where None is the only value accepted. Write emits "None"
 * through the XmlWriter and Format returns "None"; any other value makes both throw
 * ArgumentOutOfRangeException.
 */
namespace Rebex.Exchange
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml;

    internal class PredictedMessageActionTypeSerializer
    {
        public static void Write(System.Xml.XmlWriter writer, Rebex.Exchange.PredictedMessageActionType value)
        {
            // An if takes the place of a switch because only one member is handled. A new member
            // would need its own branch here and in Format.
            if (value == Rebex.Exchange.PredictedMessageActionType.None)
            {
                writer.WriteValue("None");
            }
            else
            {
                throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        public static string Format(Rebex.Exchange.PredictedMessageActionType value)
        {
            if (value == Rebex.Exchange.PredictedMessageActionType.None)
            {
                return "None";
            }
            throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
        }
    }
}
