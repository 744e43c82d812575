/*
 * Settable woizl-wrapped fvwhc and TlsCipher properties and a string, alongside a read-only flag,
 * an rgehx of owxvg, and two bool checks.
 */
namespace xrrxl {
    using System.Security.Cryptography;
    using Rebex;
    using Rebex.Net;

    internal interface pwufo {

        woizl<fvwhc> ecijb { get; set; }

        woizl<Rebex.Net.TlsCipher> eyppc { get; set; }

        rgehx<owxvg> molin { get; }

        bool mzrcv { get; }

        string kwjlr { get; set; }

        bool wjtwy();
        bool xqffg();
    }
}
