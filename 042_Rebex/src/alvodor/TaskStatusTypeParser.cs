/*
 * Converts task status text into an alvodor.pgxzm member through a single static switch.
 */
using System;


using System.Xml.Serialization;
using alvodor;


namespace alvodor
{
    /// <summary>
    /// Maps the task progress status to alvodor.pgxzm. There are five states.
    /// </summary>
    internal class TaskStatusTypeParser
    {

        public static alvodor.pgxzm Parse(string value)
        {
            switch (value)
            {
                case "NotStarted":
                    return alvodor.pgxzm.bncsf;
                case "InProgress":
                    return alvodor.pgxzm.gjxpj;
                // The finished state is spelled "Completed" here, so "Complete" throws, though the
                // flag status switch in this namespace accepts it.
                case "Completed":
                    return alvodor.pgxzm.bbafr;
                case "WaitingOnOthers":
                    return alvodor.pgxzm.fqkqb;
                case "Deferred":
                    return alvodor.pgxzm.szmkk;
                default:
                    // Null, empty and lower-case names also throw.
                    throw new System.InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'TaskStatusType'.", value));
            }
        }
    }
}
