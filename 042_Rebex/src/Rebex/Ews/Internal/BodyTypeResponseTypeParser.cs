/*
 * Turns a string into the BodyTypeResponseType member of the same name, accepting only the exact
 * spellings Best, HTML and Text.
 */
using System;

namespace Rebex.Ews.Internal
{
    internal class BodyTypeResponseTypeParser
    {
        public static BodyTypeResponseType Parse(string p0)
        {
            // C# string switches compare case-sensitively, so "html" or "Html" fall to the default
            // and throw.
            switch (p0)
            {
                case "Best":
                    return BodyTypeResponseType.Best;
                case "HTML":
                    return BodyTypeResponseType.HTML;
                case "Text":
                    return BodyTypeResponseType.Text;
                default:
                    throw new InvalidOperationException(StringFormatter.Format("Could not parse string enum value '{0}' to enum type 'BodyTypeResponseType'.", new object[] { p0 }));
            }
        }
    }
}
