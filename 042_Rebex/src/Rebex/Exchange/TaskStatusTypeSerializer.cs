/*
 * Maps TaskStatusType to the XML tokens NotStarted, InProgress, Completed, WaitingOnOthers and
 * Deferred, spelled exactly like the members. Write emits the token into the XmlWriter's current
 * node through WriteValue, and Format returns it as a string. Both methods share the same five
 * cases and reject any other value with ArgumentOutOfRangeException.
 */
namespace Rebex.Exchange
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml;

    internal class TaskStatusTypeSerializer
    {
        /// <summary>
        /// A null writer fails at WriteValue only for a listed value; an unlisted value throws
        /// ArgumentOutOfRangeException first.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, Rebex.Exchange.TaskStatusType value)
        {
            switch (value)
            {
                case Rebex.Exchange.TaskStatusType.NotStarted:
                    writer.WriteValue("NotStarted");
                    break;

                case Rebex.Exchange.TaskStatusType.InProgress:
                    writer.WriteValue("InProgress");
                    break;

                case Rebex.Exchange.TaskStatusType.Completed:
                    writer.WriteValue("Completed");
                    break;

                case Rebex.Exchange.TaskStatusType.WaitingOnOthers:
                    writer.WriteValue("WaitingOnOthers");
                    break;

                case Rebex.Exchange.TaskStatusType.Deferred:
                    writer.WriteValue("Deferred");
                    break;

                // Nothing is written when this branch throws, so a rejected status leaves the
                // output unchanged.
                default:
                    throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
            }
        }

        public static string Format(Rebex.Exchange.TaskStatusType value)
        {
            switch (value)
            {
                case Rebex.Exchange.TaskStatusType.NotStarted:
                    return "NotStarted";

                case Rebex.Exchange.TaskStatusType.InProgress:
                    return "InProgress";

                case Rebex.Exchange.TaskStatusType.Completed:
                    return "Completed";

                case Rebex.Exchange.TaskStatusType.WaitingOnOthers:
                    return "WaitingOnOthers";

                case Rebex.Exchange.TaskStatusType.Deferred:
                    return "Deferred";
            }
            // Each case returns, so control reaches this throw only for a value outside the five.
            throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
        }
    }
}
