/*
 * Maps "Default" or "Compact" to kanug members. Other text throws, including "IdOnly" and
 * "AllProperties", which the shape-names parser accepts.
 */
using System;

namespace gnyis
{
    internal class PreviewItemBaseShapeTypeParser
    {
        public static kanug Parse(string value)
        {
            switch (value)
            {
                case "Default":
                    return kanug.qwwea;
                case "Compact":
                    return kanug.ifqjx;
                default:
                    throw new System.InvalidOperationException(gliwq.golsa("Could not parse string enum value '{0}' to enum type 'PreviewItemBaseShapeType'.", value));
            }
        }
    }
}
