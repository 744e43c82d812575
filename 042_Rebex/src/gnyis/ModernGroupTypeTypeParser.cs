/*
 * Translates four group-kind strings into ctrwv members.
 */
using System;

namespace gnyis
{
    internal class ModernGroupTypeTypeParser
    {
        public static ctrwv Parse(string value)
        {
            switch (value)
            {
                // The literal "None" is a real key that returns syint. Empty or null input is not
                // handled this way; it throws.
                case "None":
                    return ctrwv.syint;
                case "Private":
                    return ctrwv.efmpa;
                case "Secret":
                    return ctrwv.lplsm;
                case "Public":
                    return ctrwv.thqrp;
                default:
                    throw new System.InvalidOperationException(gliwq.golsa("Could not parse string enum value '{0}' to enum type 'ModernGroupTypeType'.", value));
            }
        }
    }
}
