/*
 * Mutable holder for five values set through its properties; Dispose releases only the xdgzd in
 * zdecl.
 */
using System;
using System.Security;
using Rebex;
using Rebex.IO;
using Rebex.Security.Certificates;
using Rebex.Net;
namespace idwzl {
    internal class mnqim : IDisposable {
        private bool flag;
        private ukdvl<yrfrw> items;
        private xdgzd cipherMode;
        private ownnl.qlvfx hashFunction;
        private hcwin data;
        public bool rcgyn { get => flag; set => flag = value; }
        public ukdvl<yrfrw> kwtot { get => items; set => items = value; }
        public xdgzd zdecl { get => cipherMode; set => cipherMode = value; }
        public ownnl.qlvfx evtio { get => hashFunction; set => hashFunction = value; }
        public hcwin ttouj { get => data; set => data = value; }
        //Releases the held cipher mode instance, if any.
        public void Dispose() {
            // The null check lets an instance whose zdecl was never set be disposed; zdecl is not
            // cleared, so a second Dispose reaches the same object again.
            if (zdecl != null)
                zdecl.Dispose();
        }
    }
}
