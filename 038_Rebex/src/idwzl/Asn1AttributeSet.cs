namespace idwzl
{
    using System.Collections.Generic;
    using System.Security.Cryptography;
    using Rebex;
    using Rebex.Security.Cryptography;

    /// <summary>
    /// Represents a set of attributes.
    /// </summary>
    internal class Asn1AttributeSet : CryptographicCollection<peoou>, isfzp
    {
        /// <summary>
        /// Initializes an instance of the <see cref="Asn1AttributeSet"/> class.
        /// </summary>
        public Asn1AttributeSet() : base(phfay.prunf)
        {
        }

        #region Internals

        isfzp isfzp.vgxuj(phfay type, bool isConstructed, int length)
        {
            // A new attribute is created for each child element and added before it is returned.
            // The decoder fills it in place, so the set keeps input order.
            peoou attribute = new peoou();
            ((ICollection<peoou>)ionks).Add(attribute);
            return attribute;
        }

        /// <summary>
        /// The attributes are already parsed by the time this runs, so the set has nothing left to
        /// do.
        /// </summary>
        void isfzp.nbnsl()
        {
        }

        #endregion
    }
}
