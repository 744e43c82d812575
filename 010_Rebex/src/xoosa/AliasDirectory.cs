/*
 * Declares an alias directory type with no logic of its own; construction and enumeration of cmmtk
 * entries come from its base class.
 */
namespace xoosa {
    internal class AliasDirectory : mufpo, wzhpz, cmmtk, System.Collections.Generic.IEnumerable<cmmtk>, System.Collections.IEnumerable {
        /// <summary>
        /// Hands every argument unchanged to the base constructor; the provider is optional and
        /// defaults to null.
        /// </summary>
        public AliasDirectory(wzhpz vfsFile, vovns aliasPath, cmmtk aliasParent, xvhyv vfsProvider = null) : base(vfsFile, aliasPath, aliasParent, vfsProvider) {
        }
    }
}
