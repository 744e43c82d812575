/*
 * Disposable contract with a vvmrs input method, an oplsu-producing method, and an int-returning
 * method over input and output vighd<byte>.
 */
namespace xrrxl {
    using System;
    using System.Security.Cryptography;
    using Rebex;
    using Rebex.Security.Certificates;

    internal interface otyoc : IDisposable {
        pnsaq fvkqb { get; }
        void thsfv(vvmrs input);
        oplsu luodu();
        int ryier(vighd<byte> input, vighd<byte> output);
    }
}
