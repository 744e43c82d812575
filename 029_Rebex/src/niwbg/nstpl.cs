/*
 * Represents a list of ydzvg signature schemes carried by an extension of type zqgin or ydmet, and
 * records which of the two it came from. FromExtension parses a 16-bit extension length, a 16-bit
 * list length and one 16-bit value per scheme. toxzk writes the same layout back. The constructor
 * refuses any other extension type with ArgumentException.
 */
using System;
using static niwbg.ivocd;


namespace niwbg
{
    internal struct nstpl : IEquatable<nstpl>
    {
        /// <summary>
        /// These bound the scheme list length in bytes: at least one 2-byte scheme, and at most
        /// 65534, the largest even value that fits in 16 bits.
        /// </summary>
        public const int xhqjy = 2;
        public const int mnmeu = (1<<16) - 2;

        public nstpl(ivocd extensionType, gaksa<ydzvg> supportedSignatureAlgorithms)
        {
            switch(extensionType)
            {
            case zqgin:
            case ydmet:
                if (supportedSignatureAlgorithms.ofrhu)
                    throw new ArgumentNullException(nameof(supportedSignatureAlgorithms));

                jxtry = extensionType;
                fcwmn = supportedSignatureAlgorithms;
                wbnsm = true;
                return;
            }
            throw new ArgumentException(nameof(extensionType));
        }

        public gaksa<ydzvg> fcwmn { get; }
        public bool wbnsm { get; }
        public ivocd jxtry { get; }

        public static Func<xldjd, nstpl> agyay
        {
            get { return fromExtension; }
        }

        public static implicit operator xldjd(nstpl signatureSchemeListExtension)
        {
            return signatureSchemeListExtension.toxzk();
        }

        public static explicit operator nstpl(xldjd extension)
        {
            return FromExtension(extension);
        }

        static nstpl FromExtension(xldjd extension)
        {
            switch(extension.xyaka)
            {
            case zqgin:
            case ydmet:
                var data = extension.rbfhv;
                using (var rdr = tacgx.jncyt.uoxio(data))
                {
                    // The first 16-bit field is the overall extension length; it is rejected below
                    // 4.
                    if (rdr.nleav() < 2 + 2)
                        throw new vmsyp("Invalid raw (byte[]) data for extension.");

                    var schemeLenght = rdr.nleav();
                    // The range test runs first, so the ushort cast in IsOdd only sees values up
                    // to 65534. An odd length would leave half a scheme.
                    if (schemeLenght < xhqjy || schemeLenght > mnmeu || IsOdd((ushort)schemeLenght))
                        throw new vmsyp("Invalid raw (byte[]) data for extension.");

                    // Each scheme takes two bytes, so a list length of 6 yields three schemes.
                    var schemeCount = schemeLenght/2;
                    var supportedSignatureAlgorithms = rdr.jarpp(readScheme, schemeCount);

                    if (false == rdr.zqalg())
                        throw new vmsyp("Invalid raw (byte[]) data for extension.");

                    return new nstpl(extension.xyaka, supportedSignatureAlgorithms);
                }
            }
            throw new InvalidCastException();
        }

        public xldjd toxzk()
        {
            if (false == wbnsm)
                bhymh.gfujx<nstpl>();

            var schemes = fcwmn;
            // Each scheme takes two bytes, and the list length field adds two more. Three schemes
            // give a list length of 6 and an extension length of 8, written as 8, then 6, then the
            // three 16-bit values.
            var supportedSignatureAlgorithmsLength = (ushort)(2*schemes.crbou);
            var extensionLength = (ushort)(supportedSignatureAlgorithmsLength + 2);
            return new yaskf<nstpl>(jxtry, this, writer=>
                          {
                            writer.fbbnw(extensionLength);
                            writer.fbbnw(supportedSignatureAlgorithmsLength);
                            schemes.hnjec(scheme=>writer.fbbnw((ushort)scheme));
                          }, extensionLength);
        }

        public bool Equals(nstpl other)
        {
            // Equality and hashing consider only the schemes, so the same list under zqgin and
            // under ydmet compares equal.
            return fcwmn.Equals(other.fcwmn);
        }

        public override bool Equals(object obj)
        {
            return obj is nstpl && Equals((nstpl) obj);
        }

        public override int GetHashCode()
        {
            return fcwmn.GetHashCode();
        }

        static bool IsOdd(ushort i)
        {
            return i % 2 != 0;
        }

        static ydzvg ReadScheme(rlkmn rd)
        {
            return (ydzvg)rd.nleav();
        }

        static Func<xldjd, nstpl> fromExtension = FromExtension;
        static Func<rlkmn, ydzvg> readScheme = ReadScheme;
    }
}
