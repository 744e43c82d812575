using System;


using System.Xml.Serialization;
using alvodor;


namespace alvodor
{
    /// <summary>
    /// Maps a transition target kind to alvodor.ejfri. Only "Period" and "Group" are accepted.
    /// </summary>
    internal class TransitionTargetKindTypeParser
    {

        /// <summary>
        /// Exact, case-sensitive match on two names.
        /// </summary>
        public static alvodor.ejfri Parse(string value)
        {
            switch (value)
            {
                case "Period":
                    return alvodor.ejfri.dafmd;
                case "Group":
                    return alvodor.ejfri.qrmwx;
                // Null or any other kind throws InvalidOperationException.
                default:
                    throw new System.InvalidOperationException(bhyyi.koaov("Could not parse string enum value '{0}' to enum type 'TransitionTargetKindType'.", value));
            }
        }
    }
}
