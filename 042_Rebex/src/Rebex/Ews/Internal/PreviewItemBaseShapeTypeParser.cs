/*
 * Maps "Default" and "Compact" to the matching PreviewItemBaseShapeType members and throws
 * InvalidOperationException for every other string.
 */
using System;

namespace Rebex.Ews.Internal
{
    internal class PreviewItemBaseShapeTypeParser
    {
        public static PreviewItemBaseShapeType Parse(string p0)
        {
            switch (p0)
            {
                case "Default":
                    return PreviewItemBaseShapeType.Default;
                case "Compact":
                    return PreviewItemBaseShapeType.Compact;
                // No fallback value is returned, so callers see unknown text as an exception.
                default:
                    throw new InvalidOperationException(StringFormatter.Format("Could not parse string enum value '{0}' to enum type 'PreviewItemBaseShapeType'.", new object[] { p0 }));
            }
        }
    }
}
