/*
 * Pairs a real path with an alias path, both fixed at construction and exposed through read-only
 * properties, and formats the two for display.
 */
using System;
using static k;

namespace tbdon
{
    internal class PathAlias
    {
        hicne realPath;

        hicne aliasPath;

        public PathAlias(hicne realPath, hicne aliasPath)
        {
            RealPath = realPath;
            AliasPath = aliasPath;
            // Both values are stored first and then checked in order, real path before alias; if
            // hicne.uuykv returns true for either one, ArgumentException is thrown and no object
            // reaches the caller.
            if (hicne.uuykv(realPath))
            {
                throw new ArgumentException(z(8264));
            }

            if (hicne.uuykv(aliasPath))
            {
                throw new ArgumentException(z(13560));
            }
        }

        public hicne RealPath
        {
            get
            {
                return realPath;
            }

            private set
            {
                realPath = value;
            }
        }

        public hicne AliasPath
        {
            get
            {
                return aliasPath;
            }

            private set
            {
                aliasPath = value;
            }
        }

        public override string ToString() => rkkrt.nmiry(z(8275), new object[] { RealPath, AliasPath });
    }
}
