/*
 * Holds an ML-DSA private key as a 32-byte seed, an expanded key, or both, either built directly
 * from bytes with length checks or filled in through the xlbgj callbacks while ASN.1 is read. When
 * reading starts, nilog picks a child handler from the outer tag (seed only, key only, or a
 * sequence of both) and keeps it in inner. ecuha and bgiyw then forward to that handler, and hkgcg
 * checks the lengths once reading ends. wgofq writes through inner when reading set it; otherwise
 * it picks the encoding from which values are present.
 */
using System;
using System.Security.Cryptography;

namespace tzguv
{
	/// <summary>
	/// A container of an ML-DSA (private) key or seed.
	/// </summary>
	/// <remarks>
	/// See https://www.ietf.org/archive/id/draft-ietf-lamps-dilithium-certificates-14.html#section-6, 
	/// https://github.com/lamps-wg/dilithium-certificates/issues/106 
	/// and https://github.com/IETF-Hackathon/pqc-certificates/blob/main/docs/formats.md#the-private-key-format 
	/// for the ASN.1 spec and encoding.
	/// </remarks>
	internal class hezcq : xlbgj
    {
        /// <summary>
        /// Set only by nilog, so it stays null for objects made by the public constructor, which
        /// makes wgofq choose the output form itself.
        /// </summary>
        xlbgj inner;
        bzbqi seedData;    // seed of expanded key
        bzbqi keyData;  // expanded private key

        public byte[] tzxgn => this.seedData?.egvkl;
        public byte[] facit => this.keyData?.egvkl;

        internal hezcq() { }

	    public hezcq(string algName, byte[] seed, byte[] expandedKey)
	    {
            if (!ebtac.urqdf(algName))
                throw new ArgumentException("ML-DSA algorithm expected.", nameof(algName));
		    // Either value may be null but not both, so an object can hold a seed alone, a key
		    // alone, or both.
		    if (seed == null && expandedKey == null)
			    throw new ArgumentException("At least one value has to be specified.");
		    if (seed != null)
		    {
			    if (seed.Length != 32)
				    throw new ArgumentException("Invalid seed length.", nameof(seed));
			    this.seedData = new bzbqi(seed);
		    }
		    if (expandedKey != null)
		    {
                // The expanded-key length depends on the parameter set: 2560 bytes for 44, 4032
                // for 65 and 4896 for 87, each named by its OID or short name; a 4032-byte key
                // passed with "mldsa44" is rejected.
                switch (algName)
                {
                    case "2.16.840.1.101.3.4.3.17":
                    case "mldsa44":
                        if (expandedKey.Length != 2560)
                            throw new ArgumentException("Invalid key length.", nameof(expandedKey));
		                break;
                    case "2.16.840.1.101.3.4.3.18":
                    case "mldsa65":
                        if (expandedKey.Length != 4032)
                            throw new ArgumentException("Invalid key length.", nameof(expandedKey));
		                break;
                    case "2.16.840.1.101.3.4.3.19":
                    case "mldsa87":
                        if (expandedKey.Length != 4896)
                            throw new ArgumentException("Invalid key length.", nameof(expandedKey));
		                break;
                    default: 
                        throw new ArgumentException("ML-DSA algorithm expected.", nameof(algName));
                }
                this.keyData = new bzbqi(expandedKey);
            }
	    }

        void xlbgj.nilog(xkjxt tag, bool constructed, int index)
        {
            tsujt.xjvyx(tag, tag, constructed);
            switch (tag)
            {
                case xkjxt.rxdxi:  // Seed only
                    // The seed-only form is accepted only at index 65536, while the key-only form
                    // is accepted only at index 0.
                    if (index != 65536)
                        throw new CryptographicException("Unexpected ASN.1 position.");
                    this.inner = new dltpa(this.seedData = new bzbqi(), 0, xkjxt.igfls);
                    break;
                case xkjxt.igfls: // Key only
                    if (index != 0)
                        throw new CryptographicException("Unexpected ASN.1 position.");
                    this.inner = this.keyData = new bzbqi();
                    break;
                case xkjxt.fcdgo: // Seed then key
                    // The nested handler shares these bzbqi instances with the fields, so data
                    // read into it lands in seedData and keyData.
                    this.inner = new SeedAndKey(this.seedData = new bzbqi(), this.keyData = new bzbqi());
                    break;
                default:
                    throw new CryptographicException("Unexpected ASN.1 data.");
            }
            // The chosen handler gets the same start call so it can check the tag for its own
            // form.
            inner.nilog(tag, constructed, index);
        }

        xlbgj xlbgj.ecuha(xkjxt tag, bool constructed, int index) => this.inner.ecuha(tag, constructed, index);
        void xlbgj.bgiyw(byte[] buffer, int offset, int count) => this.inner.bgiyw(buffer, offset, count);

        void xlbgj.hkgcg()
        {
            this.inner.hkgcg();
            // Lengths are checked only against the three known sizes, not against an algorithm,
            // because the encoding read here carries none.
            if (this.seedData == null && this.keyData == null)
                throw new CryptographicException("No key or seed is present.");
            if (this.seedData != null && this.seedData.khjwq != 32)
                throw new CryptographicException("Unexpected seed length.");
            if (this.keyData != null) {
                switch (this.keyData.khjwq) {
                    case 2560:
                    case 4032:
                    case 4896:
                        break;
                    default:
                        throw new CryptographicException("Unexpected key length.");
                }
            };
        }

        void xlbgj.wgofq(nlmwj writer)
        {
            // After reading, inner already knows the form that was read and writes it back the
            // same way.
            if (inner != null)
                inner.wgofq(writer);
            else if (this.keyData == null)
                writer.qipas(0, this.seedData);
            else if (this.seedData == null)
                writer.dlaah(this.keyData);
            else writer.bybgd(seedData, keyData);
        }

        /// <summary>
        /// Sequence handler for the seed-then-key form: index 0 goes to the seed and index 1 to the
        /// key, and any other index throws; it writes the pair back as one sequence.
        /// </summary>
        private class SeedAndKey : xlbgj
        {
            private bzbqi seed;
            private bzbqi key;

            public SeedAndKey(bzbqi seed, bzbqi key)
            {
                this.seed = seed;
                this.key = key;
            }

            public void nilog(xkjxt tag, bool constructed, int index) => tsujt.xjvyx(xkjxt.fcdgo, tag, constructed);

            public xlbgj ecuha(xkjxt tag, bool constructed, int index)
            {
                switch (index)
                {
                    case 0: return this.seed;
                    case 1: return this.key;
                    default: throw new CryptographicException("Unexpected ASN.1 position.");
                }
            }

            public void hkgcg() { }
            public void bgiyw(byte[] buffer, int offset, int count) { }
            public void wgofq(nlmwj writer) => writer.bybgd(this.seed, this.key);
        }
    }
}
