/*
 * Converts a TaskDelegateStateType into its XML token, one of NoMatch, OwnNew, Owned, Accepted,
 * Declined or Max, each spelled like the member. Write emits the token through
 * XmlWriter.WriteValue, and Format returns it as a string. The two methods list the same six
 * cases, and any other value makes either one throw ArgumentOutOfRangeException.
 */
namespace Rebex.Exchange
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml;

    internal class TaskDelegateStateTypeSerializer
    {
        public static void Write(System.Xml.XmlWriter writer, Rebex.Exchange.TaskDelegateStateType value)
        {
            switch (value)
            {
                case Rebex.Exchange.TaskDelegateStateType.NoMatch:
                    writer.WriteValue("NoMatch");
                    break;

                case Rebex.Exchange.TaskDelegateStateType.OwnNew:
                    writer.WriteValue("OwnNew");
                    break;

                case Rebex.Exchange.TaskDelegateStateType.Owned:
                    writer.WriteValue("Owned");
                    break;

                case Rebex.Exchange.TaskDelegateStateType.Accepted:
                    writer.WriteValue("Accepted");
                    break;

                case Rebex.Exchange.TaskDelegateStateType.Declined:
                    writer.WriteValue("Declined");
                    break;

                // Max is handled as an ordinary member with its own token, "Max", not as a bound;
                // it is written like the other five.
                case Rebex.Exchange.TaskDelegateStateType.Max:
                    writer.WriteValue("Max");
                    break;

                // The throw comes before WriteValue, so an unlisted value writes nothing.
                default:
                    throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        public static string Format(Rebex.Exchange.TaskDelegateStateType value)
        {
            switch (value)
            {
                case Rebex.Exchange.TaskDelegateStateType.NoMatch:
                    return "NoMatch";

                case Rebex.Exchange.TaskDelegateStateType.OwnNew:
                    return "OwnNew";

                case Rebex.Exchange.TaskDelegateStateType.Owned:
                    return "Owned";

                case Rebex.Exchange.TaskDelegateStateType.Accepted:
                    return "Accepted";

                case Rebex.Exchange.TaskDelegateStateType.Declined:
                    return "Declined";

                case Rebex.Exchange.TaskDelegateStateType.Max:
                    return "Max";
            }
            // Only values matched by none of the six returns arrive here. The message embeds the
            // value through string.Format.
            throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
        }
    }
}
