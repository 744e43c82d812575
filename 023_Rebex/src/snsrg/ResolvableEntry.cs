/*
 * Defines an abstract Resolve step on top of evqjv; the constructor only forwards context and
 * settings to the base.
 */
using System.DirectoryServices;
using Rebex;
using Rebex.Security.Cryptography;
namespace snsrg
{
    internal abstract class ResolvableEntry : evqjv
    {
        public abstract xezmb Resolve();
        public ResolvableEntry(ewzyo context, fpozz settings)
            : base(context, settings)
        {
        }
    }
}
