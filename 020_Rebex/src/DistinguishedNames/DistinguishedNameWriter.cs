/*
 * Holds a certificate name in one of two forms, a full name sequence or a relative name set. The
 * DistinguishedName setter builds the full form from a string. BeginElement instead picks a form
 * by kind and creates the inner writer that every later IAsn1Writer call forwards to. Encode
 * writes the full form with context tag 0 if present, otherwise the relative form with tag 1.
 */
using System;
using Asn1;


namespace DistinguishedNames
{
    /// <summary>
    /// Represents the (name) type in certificate.
    /// </summary>
    /// <remarks>
    /// See RFC 2459, section 4.1.
    /// </remarks>
    internal class DistinguishedNameWriter
        : IAsn1Writer
    {
        private Asn1NameSequence _fullName;
        private Asn1NameSet _relativeName;
        private IAsn1Writer _inner;

        /// <summary>
        /// Gets domain name.
        /// </summary>
        public string DistinguishedName
        {
            // Returns the text of the first entry of the full name, or null when there is no full
            // name, no attribute entry, no value or empty text.
            get
            {
                if (_fullName == null)
                    return null;

                Asn1AttributeEntry gn = _fullName[0] as Asn1AttributeEntry;
                if (gn == null)
                    return null;

                if (gn.Value == null)
                    return null;

                string s = gn.Value.ToString();
                if (s.Length == 0)
                    return null;

                return s;
            }
            set
            {
                // Clearing the relative name makes Encode choose the full name.
                _relativeName = null;
                _fullName = new Asn1NameSequence(value, 6);
            }
        }

        void IAsn1Writer.BeginElement(Asn1Tag tag, bool constructed, int kind)
        {
            Asn1Encoding.CheckTag(Asn1Tag.Tagged, tag, constructed);

            // The tag is replaced by the universal Sequence or Set tag before forwarding, so the
            // inner writer sees its own type.
            switch (kind)
            {
                case 0x10000:
                    _inner = _fullName = new Asn1NameSequence();
                    tag = Asn1Tag.Sequence;
                    break;
                case 0x10001:
                    _inner = _relativeName = new Asn1NameSet();
                    tag = Asn1Tag.Set;
                    break;
                default:
                    throw new Exception(); //should never happen
            }

            _inner.BeginElement(tag, constructed, kind);
        }

        /// <summary>
        /// These forwarders need BeginElement to have set _inner first.
        /// </summary>
        IAsn1Writer IAsn1Writer.CreateChild(Asn1Tag tag, bool constructed, int kind)
        {
            return _inner.CreateChild(tag, constructed, kind);
        }

        void IAsn1Writer.AppendData(byte[] data, int offset, int count)
        {
            _inner.AppendData(data, offset, count);
        }

        void IAsn1Writer.EndElement()
        {
            _inner.EndElement();
        }

        void IAsn1Writer.Encode(Asn1EncodingContext context)
        {
            if (_fullName != null)
            {
                context.WriteTagged(0, _fullName);
                return;
            }

            context.WriteTagged(1, _relativeName);
        }

    }
}
