/*
 * Turns flag status text into an alvodor.pedjf member through one static switch.
 */
using System;


using System.Xml.Serialization;
using alvodor;


namespace alvodor
{
    /// <summary>
    /// Maps the follow-up flag state to alvodor.pedjf. There are three states.
    /// </summary>
    internal class FlagStatusTypeParser
    {

        public static alvodor.pedjf Parse(string value)
        {
            switch (value)
            {
                case "NotFlagged":
                    return alvodor.pedjf.bhlrm;
                case "Flagged":
                    return alvodor.pedjf.rfvai;
                case "Complete":
                    return alvodor.pedjf.lkrno;
                // Variants such as "Completed", "Unflagged" or "flagged" do not match and throw,
                // as do null and empty text.
                default:
                    throw new System.InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'FlagStatusType'.", value));
            }
        }
    }
}
