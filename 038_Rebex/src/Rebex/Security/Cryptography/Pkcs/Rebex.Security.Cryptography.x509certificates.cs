/*
 * Represents two X.509 extension values as ASN.1 nodes: an authority key identifier with one octet
 * string, and basic constraints with a CA flag and an optional path length. Each can be built from
 * values and saved as a SEQUENCE. Each can also be filled by the decoder, which calls Begin to
 * check the SEQUENCE type and CreateNode to get the node for each child.
 */
using Rebex.Security.Cryptography.Asn1;

namespace Rebex.Security.Cryptography.Pkcs
{
    internal class AuthorityKeyIdentifier : IAsn1Node
    {
        private OctetStringNode _keyIdentifier;

        public AuthorityKeyIdentifier(byte[] ski)
        {
            _keyIdentifier = new OctetStringNode(ski);
        }
        public byte[] KeyIdentifier
        {
            // Null when the internal constructor was used and no matching child was decoded.
            get { return _keyIdentifier == null ? null : _keyIdentifier.Value; }
        }

        internal AuthorityKeyIdentifier()
        {
        }

        void IAsn1Node.Begin(Asn1Type type, bool constructed, int position)
        {
            Asn1Decoder.CheckType(Asn1Type.Sequence, type, constructed);
        }

        IAsn1Node IAsn1Node.CreateNode(Asn1Type type, bool constructed, int position)
        {
            // Only the child at position 0x00010000 is read, through an ImplicitNode with tag 0
            // that fills a fresh octet string; every other child gets null.
            if (position == 0x00010000)
            {
                _keyIdentifier = new OctetStringNode();
                return new ImplicitNode(_keyIdentifier, 0x00, Asn1Type.OctetString);
            }

            return null;
        }

        void IAsn1Node.GrowNode(byte[] buffer, int offset, int count)
        {
            // nothing to do
        }

        void IAsn1Node.Finish()
        {
            // nothing to do
        }

        void IAsn1Node.Save(Asn1Encoder output)
        {
            // Writes the key identifier under implicit tag 0, matching the way CreateNode reads
            // it.
            output.WriteSequence(new ImplicitNode(_keyIdentifier, 0x00, Asn1Type.OctetString));
        }
    }

    internal class BasicConstraints : IAsn1Node
    {
        private BooleanNode _ca;
        private IntegerNode _pathLengthConstraint;

        public bool CA
        {
            // An absent CA flag reads as false, and an absent path length reads as null.
            get { return _ca == null ? false : _ca.ToBoolean(); }
        }

        public int? PathLengthConstraint
        {
            get { return _pathLengthConstraint == null ? null : (int?)_pathLengthConstraint.ToInt32(); }
        }

        public BasicConstraints()
        {
        }

        public BasicConstraints(bool ca, int? pathLength = null)
        {
            if (pathLength != null)
            {
                // Negative lengths are rejected and zero is allowed. With a null pathLength only
                // the CA flag is stored, so Save writes a one-element sequence.
                if (pathLength < 0)
                    throw Messages.CreateArgumentOutOfRangeException("pathLength", pathLength, "Argument is out of range of valid values.");

                _pathLengthConstraint = new IntegerNode((int)pathLength);
            }

            _ca = new BooleanNode(ca);
        }

        void IAsn1Node.Begin(Asn1Type type, bool constructed, int position)
        {
            Asn1Decoder.CheckType(Asn1Type.Sequence, type, constructed);
        }

        IAsn1Node IAsn1Node.CreateNode(Asn1Type type, bool constructed, int position)
        {
            switch (position)
            {
                // Position 0 is taken as the CA flag and position 1 as the path length, and each
                // decoded child replaces its field.
                case 0x00000000: return _ca = new BooleanNode();
                case 0x00000001: return _pathLengthConstraint = new IntegerNode();
            }

            return null;
        }

        void IAsn1Node.Finish()
        {
            // nothing to do
        }

        void IAsn1Node.GrowNode(byte[] buffer, int offset, int count)
        {
            // nothing to do
        }

        void IAsn1Node.Save(Asn1Encoder output)
        {
            if (_pathLengthConstraint == null)
                output.WriteSequence(_ca);
            else
                output.WriteSequence(_ca, _pathLengthConstraint);
        }
    }
}
