/*
 * Holds the SupportedVersions extension in one of two shapes, chosen by side: a list of offered
 * versions, or a single selected version when the side is uqiet. The data constructor parses the
 * wire bytes into versions and passes bad lengths to vdehw, while the other constructor takes a
 * ready list. nnwlm must run before yioia, because it fills the length and listLength fields that
 * yioia writes.
 */
using System;

namespace przdo
{
    internal class sxpot : uucuq, IEquatable<sxpot>
    {
        private const int VersionSize = 2;
        private const int MaxLength = 254;

        [xueel]
        private vtjyj<yyybm> versions;
        /// <summary>
        /// Body size set by nnwlm and written first by yioia. It is 2 for a single selected
        /// version; otherwise it is the list byte count plus one prefix byte.
        /// </summary>
        private ushort length;
        private int listLength;

        public sxpot(vtjyj<yyybm> versions, nqscu side)
            : base(rwvrz.SupportedVersions, side)
        {
            // A list for which wxjwy holds is rejected as a missing argument.
            if (!versions.wxjwy)
            {
                this.versions = versions;
                return;
            }

            throw new ArgumentNullException(gp.he(59564));
        }

        public sxpot(grzng<byte> data, nqscu side)
            : base(rwvrz.SupportedVersions, data, side)
        {
            Parse();
        }

        public vtjyj<yyybm> catgi
        {
            get
            {
                return versions;
            }
        }

        public yyybm tgyyk
        {
            get
            {
                return versions.xuzjr;
            }
        }

        public bool ovyfv
        {
            get
            {
                return qelvu == nqscu.gpckf;
            }
        }

        public bool jqvqm
        {
            get
            {
                // True only on side uqiet with a list where qtlus holds. This switches sizing and
                // writing to the single-version form.
                return qelvu == nqscu.uqiet && versions.qtlus;
            }
        }

        /// <summary>
        /// When qtlus holds, only the xuzjr value is compared. Otherwise the list is scanned and
        /// the first jlqjb found returns true.
        /// </summary>
        public bool ndnrt()
        {
            if (versions.qtlus)
            {
                return versions.xuzjr == yyybm.jlqjb;
            }

            using (vtjyj<yyybm>.myypv enumerator = catgi.pljqq())
            {
                while (enumerator.MoveNext())
                {
                    if (enumerator.Current == yyybm.jlqjb)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public bool Equals(sxpot other)
        {
            return catgi.Equals(other.catgi) && tgyyk == other.tgyyk && ovyfv == other.ovyfv && jqvqm == other.jqvqm;
        }

        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is sxpot))
            {
                return false;
            }

            return Equals((sxpot)obj);
        }

        public override int GetHashCode()
        {
            return ((((catgi.GetHashCode() * 397) ^ (ushort)tgyyk) * 397) ^ (ovyfv.GetHashCode())) * 397 ^ jqvqm.GetHashCode();
        }

        protected override ushort nnwlm()
        {
            if (jqvqm)
            {
                length = sxpot.VersionSize;

                return length;
            }

            // Each version takes two bytes and one more byte holds the list length, so three
            // versions give listLength 6 and length 7.
            listLength = catgi.kigir * 2;
            length = (ushort)(listLength + 1);

            return length;
        }

        protected override void yioia(snwfy writer)
        {
            if (jqvqm)
            {
                writer.xaadq(length);
                writer.xaadq((ushort)versions.xuzjr);
                return;
            }

            writer.xaadq(length);

            // The list byte count goes out as a single byte, which matches the one byte added to
            // length in nnwlm.
            writer.olsyd((byte)listLength);

            using (vtjyj<yyybm>.myypv enumerator = versions.pljqq())
            {
                while (enumerator.MoveNext())
                {
                    writer.xaadq((ushort)enumerator.Current);
                }
            }
        }

        private void Parse()
        {
            if (qelvu == nqscu.uqiet)
            {
                ParseSelectedVersion();

                return;
            }

            ParseOfferedVersions();
        }

        private void ParseOfferedVersions()
        {
            using (lkhtd reader = sevtm.uswwk.fnqns(ftpfr))
            {
                short num = reader.uenrz();
                // The declared body length must lie between 2 and 254, or vdehw is called.
                if (num < sxpot.VersionSize || num > sxpot.MaxLength)
                {
                    vdehw(null, null);
                }

                byte b = reader.douit();
                // Versions are two bytes each, so an odd list byte count cannot hold whole
                // versions.
                if (IsOdd(b))
                {
                    vdehw(null, null);
                }

                // For example, a list byte count of 6 gives three versions read through wbqqn,
                // while a count of 2 takes the single ReadVersion path.
                int count = b / sxpot.VersionSize;

                versions = count == 1 ? (vtjyj<yyybm>)ReadVersion(reader) : (vtjyj<yyybm>)bxosv.wbqqn<yyybm>(reader, readVersion, count);

                // After the versions are read, bxosv.dleed must succeed or vdehw is called.
                if (!bxosv.dleed(reader))
                {
                    vdehw(null, null);
                }
            }
        }

        private static yyybm ReadVersion(lkhtd reader)
        {
            return (yyybm)reader.xhwzi();
        }

        private static bool IsOdd(byte value)
        {
            unchecked
            {
                return value % sxpot.VersionSize != 0;
            }
        }

        private void ParseSelectedVersion()
        {
            using (lkhtd reader = sevtm.uswwk.fnqns(ftpfr))
            {
                short num = reader.uenrz();
                if (num < sxpot.VersionSize || num > sxpot.MaxLength)
                {
                    vdehw(null, null);
                }

                // The selected form reads one version value right after the length and turns it
                // into the version list.
                versions = (vtjyj<yyybm>)(yyybm)reader.xhwzi();
            }
        }

        /// <summary>
        /// A cached delegate handed to bxosv.wbqqn, so list parses reuse one instance instead of
        /// creating a new delegate each time.
        /// </summary>
        [xueel]
        private static Func<lkhtd, yyybm> readVersion = new Func<lkhtd, yyybm>(ReadVersion);
    }
}
