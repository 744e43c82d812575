/*
 * Holds the signature_algorithms or signature_algorithms_cert extension as a list of 16-bit
 * SignatureScheme codes. Sending first calls CalculateMyMessageDataLength, which caches both
 * lengths, then WriteMyMessageDataTo, which replays them before the codes. ParseMyData reads the
 * same layout from myData.
 */
using System;
using ExtensionType = global::ollck.ExtensionType;

namespace Rebex.Net.Tls13.HandshakeProtocol.Extensions
{
    internal class SignatureAlgorithmsExtension : TlsHelloExtension, IEquatable<SignatureAlgorithmsExtension>
    {
        public const int MinimumListLength = 2;
        public const int MaximumListLength = 65534;

        [UsedImplicitly]
        private ArraySlice<SignatureScheme> signatureSchemes;

        private ushort chl;
        private ushort fnl;

        public SignatureAlgorithmsExtension(ExtensionType extensionType, ArraySlice<SignatureScheme> signatureSchemes, TlsSessionOrigin sessionOrigin)
            : base(extensionType, sessionOrigin)
        {
            // One class serves both extension types. Any other type is rejected.
            if (extensionType != ExtensionType.SignatureAlgorithms && extensionType != ExtensionType.SignatureAlgorithmsCert)
                throw new ArgumentException(StringResources.Get(4249));

            if (signatureSchemes.IsEmpty)
                throw new ArgumentNullException(StringResources.Get(40200));

            this.signatureSchemes = signatureSchemes;
        }

        public ArraySlice<SignatureScheme> SignatureSchemes => signatureSchemes;

        private void ParseMyData()
        {
            using (TlsReader r = TlsReaderPool.Shared.Rent(myData))
            {
                // Layout: a 2-byte outer length, a 2-byte list length, then 2 bytes per scheme.
                // The list length must be even and within 2..65534, where 65534 is the largest
                // even ushort, so count = length / 2. For example, a list length of 8 gives four
                // schemes.
                if (r.ReadUInt16() < MinimumListLength)
                    ThrowInvalidMyData();

                ushort length = r.ReadUInt16();
                if (length == 0)
                    ThrowInvalidMyData(null, StringResources.Get(39947));

                if (length < MinimumListLength || length > MaximumListLength || IsOdd(length))
                    ThrowInvalidMyData();

                int count = length / 2;
                signatureSchemes = (ArraySlice<SignatureScheme>)TlsParsing.ParseList<SignatureScheme>(r, itemParser, count);

                if (!TlsParsing.IsEmpty(r))
                    ThrowInvalidMyData();
            }
        }

        public bool Equals(SignatureAlgorithmsExtension other)
        {
            return SignatureSchemes.Equals(other.SignatureSchemes);
        }

        public override bool Equals(object obj)
        {
            if (obj is null)
                return false;

            return obj is SignatureAlgorithmsExtension && Equals((SignatureAlgorithmsExtension)obj);
        }

        public override int GetHashCode() => SignatureSchemes.GetHashCode();

        protected override ushort CalculateMyMessageDataLength()
        {
            // Three schemes give chl = 6 and fnl = 8, that is, the list plus its 2-byte prefix.
            chl = (ushort)(SignatureSchemes.Length * 2);
            fnl = (ushort)(chl + 2);
            return fnl;
        }

        protected override void WriteMyMessageDataTo(TlsStreamWriter writer)
        {
            writer.Write(fnl);
            writer.Write(chl);

            foreach (SignatureScheme scheme in SignatureSchemes)
                writer.Write((ushort)scheme);
        }

        private static bool IsOdd(ushort value)
        {
            return (value & 1) != 0;
        }

        /// <summary>
        /// Any 16-bit value is cast to SignatureScheme without a defined-value check, so unknown
        /// codes are kept.
        /// </summary>
        private static SignatureScheme ParseItem(TlsReader t)
        {
            return (SignatureScheme)t.ReadUInt16();
        }

        [UsedImplicitly]
        private static Func<TlsReader, SignatureScheme> itemParser = ParseItem;
    }
}
