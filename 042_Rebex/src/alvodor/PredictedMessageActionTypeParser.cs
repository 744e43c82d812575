/*
 * Maps predicted message action text onto an alvodor.dzuoh member through a switch with a single
 * case.
 */
using System;


using System.Xml.Serialization;
using alvodor;


namespace alvodor
{
    /// <summary>
    /// Maps a predicted action to alvodor.dzuoh. Only "None" is accepted.
    /// </summary>
    internal class PredictedMessageActionTypeParser
    {

        public static alvodor.dzuoh Parse(string value)
        {
            switch (value)
            {
                case "None":
                    return alvodor.dzuoh.dqoqq;
                default:
                    // Every text other than exactly "None" throws, including null and empty.
                    throw new System.InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'PredictedMessageActionType'.", value));
            }
        }
    }
}
