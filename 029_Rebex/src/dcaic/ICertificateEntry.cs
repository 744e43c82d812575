/*
 * Represents a disposable certificate entry as a node in a tree, which callers walk through Parent
 * and Children. Each entry exposes its type, origin, length, items and an optional signature. It
 * also declares one Visit method per signature algorithm, each taking its own algorithm type and
 * all returning the same result type. Client and server signatures are requested by key schedule
 * type.
 */
using Rebex.Net.Tls13;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;
using System;
using System.Collections.Generic;
namespace dcaic {
    internal interface ICertificateEntry : System.IDisposable {
        tsdqs EntryType {
            get;
        }
        exytd Origin {
            get;
        }
        long Length {
            get;
        }
        System.Collections.Generic.IEnumerable<ICertificateEntry> Children {
            get;
        }
        cfncz<ICertificateEntry> Parent {
            get;
        }
        System.Collections.Generic.IEnumerable<hsygs> Items {
            get;
        }
        cfncz<gafrd> Signature {
            get;
        }
        /// <summary>
        /// Each overload takes a distinct parameter type, so the compiler picks the method from the
        /// static type of the algorithm argument rather than from a runtime switch.
        /// </summary>
        rnugy<fjeet> VisitEcdsaP256Sha256(pktqh algorithm);
        rnugy<fjeet> VisitEcdsaP384Sha384(kektf algorithm);
        rnugy<fjeet> VisitEcdsaP521Sha512(ibyek algorithm);
        rnugy<fjeet> VisitEd25519(ssdzl algorithm);
        rnugy<fjeet> VisitEd448(zbcmu algorithm);
        rnugy<fjeet> VisitRsaPssRsaeSha256(pbslu algorithm);
        rnugy<fjeet> VisitRsaPssRsaeSha384(quluq algorithm);
        rnugy<fjeet> VisitRsaPssRsaeSha512(qnaer algorithm);
        rnugy<fjeet> VisitRsaPkcsSha1(tvwqr algorithm);
        rnugy<fjeet> VisitRsaPkcsSha256(qyknc algorithm);
        rnugy<fjeet> VisitRsaPkcsSha384(ioakm algorithm);
        rnugy<fjeet> VisitRsaPkcsSha512(bjthp algorithm);
        rnugy<fjeet> VisitRsaEncryptionSha256(dvalf algorithm);
        rnugy<fjeet> VisitRsaPssPssSha256(yzsqa algorithm);
        rnugy<fjeet> VisitRsaPssPssSha384(pbmhl algorithm);
        rnugy<fjeet> VisitRsaPssPssSha512(gnvry algorithm);
        /// <summary>
        /// These two methods take the same argument and differ only in which side's signature they
        /// return.
        /// </summary>
        cfncz<gafrd> GetClientSignature(Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType keySchedule);
        cfncz<gafrd> GetServerSignature(Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType keySchedule);
        void Reset();
    }
}
