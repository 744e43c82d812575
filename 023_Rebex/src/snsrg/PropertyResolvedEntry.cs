/*
 * Lets subclasses satisfy Resolve by overriding one abstract property instead of the method.
 */
using System.DirectoryServices;
using Rebex;
using Rebex.Security.Cryptography;
namespace snsrg
{
    internal abstract class PropertyResolvedEntry : ResolvableEntry
    {
        public abstract xezmb ResolvedValue { get; }
        public PropertyResolvedEntry(ewzyo context, fpozz settings)
            : base(context, settings)
        {
        }
        public override xezmb Resolve()
        {
            // Reads the property on every call, so nothing is cached here.
            return ResolvedValue;
        }
    }
}
