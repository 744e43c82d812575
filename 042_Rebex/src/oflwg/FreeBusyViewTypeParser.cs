/*
 * Maps six view strings onto yvxsj members and throws InvalidOperationException for everything
 * else.
 */
#pragma warning disable CS1591
#pragma warning disable CA1307 // Specify StringComparison
#pragma warning disable CA1310 // Specify StringComparison

namespace oflwg {
    using System;
    
    
    internal class FreeBusyViewTypeParser {
        
        public static yvxsj Parse(string value) {
            string text;
            if ((text = value) != null) {
                switch (text) {
                // The literal "None" is an accepted value that returns yvxsj.eizgm; only null is
                // rejected, not the word "None".
                case "None":
                    return yvxsj.eizgm;
                case "MergedOnly":
                    return yvxsj.dddia;
                case "FreeBusy":
                    return yvxsj.hbhmr;
                // Each "Merged" label is separate from its base name, so "FreeBusyMerged" returns
                // yvxsj.gxeso and never yvxsj.hbhmr.
                case "FreeBusyMerged":
                    return yvxsj.gxeso;
                case "Detailed":
                    return yvxsj.glgrf;
                case "DetailedMerged":
                    return yvxsj.imybk;
                }
            }
            // Empty strings and case variants such as "detailed" throw here.
            throw new System.InvalidOperationException(gqkfj.xoovs("Could not parse string enum value \'{0}\' to enum type \'FreeBusyViewType\'.", value));
        }
    }
}
#pragma warning restore CS1591
#pragma warning restore CA1307
#pragma warning restore CA1310
