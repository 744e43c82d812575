/*
 * Converts the three accepted strings to ayqev members by exact comparison and throws
 * InvalidOperationException for all others.
 */
#pragma warning disable CS1591
#pragma warning disable CA1307 // Specify StringComparison
#pragma warning disable CA1310 // Specify StringComparison

namespace oflwg {
    using System;
    
    
    internal class BodyTypeResponseTypeParser {
        
        public static ayqev Parse(string value) {
            string text;
            if ((text = value) != null) {
                switch (text) {
                case "Best":
                    return ayqev.bjhxz;
                // Upper-case "HTML" is the only spelling accepted; "Html" or "html" falls through
                // to the throw.
                case "HTML":
                    return ayqev.bkrbk;
                case "Text":
                    return ayqev.ebtnq;
                }
            }
            // Null, empty and unknown values all arrive here; the message template and the
            // rejected input are handed to gqkfj.xoovs.
            throw new System.InvalidOperationException(gqkfj.xoovs("Could not parse string enum value \'{0}\' to enum type \'BodyTypeResponseType\'.", value));
        }
    }
}
#pragma warning restore CS1591
#pragma warning restore CA1307
#pragma warning restore CA1310
