/*
 * Pairs a real path with an alias path, both wqmsy values, and fixes the pair at construction
 * because the setters are private. The constructor stores both values and then throws
 * ArgumentException when wqmsy.mkeoe flags either one. The real path is checked first, so it is
 * the one reported when both are flagged.
 */
namespace aymjo
{
    using System;
    using Rebex.IO.FileSystem;

    internal class PathAlias
    {
        public wqmsy RealPath
        {
            get
            {
                return    this.realPath;
            }
            private set
            {
                this.realPath  = value;
            }
        }

        public wqmsy AliasPath
        {
            get
            {
                return    this.aliasPath;
            }
            private set
            {
                this.aliasPath  = value;
            }
        }

        public PathAlias(wqmsy realPath, wqmsy aliasPath)
        {
            this.RealPath  = realPath;
            this.AliasPath  = aliasPath;

            // The exception's message names the rejected argument, realPath here and aliasPath
            // below.
            if (wqmsy.mkeoe(realPath))
            {
                throw    new ArgumentException("realPath");
            }

            if (wqmsy.mkeoe(aliasPath))
            {
                throw    new ArgumentException("aliasPath");
            }
        }
        
        public override string ToString()
        {
            // Both paths are formatted through yvbhm.fpssw for diagnostic output.
            return    yvbhm.fpssw("RealPath: {0}, AliasPath: {1}", this.RealPath, this.AliasPath);
        }
        
        private wqmsy realPath;
        private wqmsy aliasPath;
    }
}
