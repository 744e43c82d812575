/*
 * Converts nine photo-size strings into skpol members by exact matching.
 */
using System;

namespace gnyis
{
    internal class UserPhotoSizeTypeParser
    {
        public static skpol Parse(string value)
        {
            switch (value)
            {
                // Each key is "HR" followed by width, "x" and height, and every listed size is
                // square. For example, "HR96x96" returns gwtua, while "HR100x100" or "hr96x96"
                // throws.
                case "HR48x48":
                    return skpol.rouwz;
                case "HR64x64":
                    return skpol.nljbe;
                case "HR96x96":
                    return skpol.gwtua;
                case "HR120x120":
                    return skpol.frlbk;
                case "HR240x240":
                    return skpol.nvmme;
                case "HR360x360":
                    return skpol.zbolq;
                case "HR432x432":
                    return skpol.verwg;
                case "HR504x504":
                    return skpol.vgbpp;
                case "HR648x648":
                    return skpol.injcr;
                // Sizes are not rounded to the nearest listed one; only these literal strings are
                // accepted.
                default:
                    throw new System.InvalidOperationException(gliwq.golsa("Could not parse string enum value '{0}' to enum type 'UserPhotoSizeType'.", value));
            }
        }
    }
}
