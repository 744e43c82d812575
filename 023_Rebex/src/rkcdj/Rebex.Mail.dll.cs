/*
 * Two abstract element layers over xsiiv: ValueElementBase requires a GetValue method returning
 * lsews, and PropertyValueElement implements it by returning its abstract Value property, so
 * subclasses supply only that property.
 */
using System.Diagnostics.CodeAnalysis;
using System.Net.Security;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace rkcdj
{
    internal abstract class ValueElementBase : xsiiv
    {
        // Methods
        public ValueElementBase(titjx model, cdpdi formatting) : base(model, formatting)
        {
        }

        public abstract lsews GetValue();
    }

    internal abstract class PropertyValueElement : ValueElementBase
    {
        // Methods
        public PropertyValueElement(titjx model, cdpdi formatting) : base(model, formatting)
        {
        }

        /// <summary>
        /// Forwards to Value on every call, so any caching or validation belongs in the subclass's
        /// getter.
        /// </summary>
        public override lsews GetValue()
        {
            return this.Value;
        }

        // Properties
        public abstract lsews Value { get; }
    }
}
