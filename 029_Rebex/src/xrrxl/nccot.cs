/*
 * Declares a disposable interface extending izzdl whose three methods all yield owxvg, two of them
 * wrapped in woizl and built from vighd<byte> input.
 */
namespace xrrxl {
    using System;
    using System.Runtime.ExceptionServices;
    using Rebex;
    using Rebex.Net;
    using Rebex.Security.Certificates;
    using Rebex.Security.Cryptography;

    internal interface nccot : izzdl, IDisposable {
        owxvg aqwpm(jkgts source, ibwuk item);
        woizl<owxvg> whijy(vighd<byte> data);
        woizl<owxvg> cozvr(vighd<byte> data);
    }
}
