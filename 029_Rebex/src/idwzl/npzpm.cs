/*
 * Bundles a log context, fourteen handler delegates and one mnqim state object into a single
 * object. The constructor stores each argument as given, with no null checks, and every setter is
 * private, so the set cannot be swapped from outside after construction. Most handlers share one
 * shape: an input, a state value of type S and an xaiez context, returning an elrzj whose first
 * type argument is S again.
 */
using bcxzt = Rebex.Unit;
using System;
using System.Security;
using Rebex;
using Rebex.IO;
using Rebex.Security.Certificates;
using Rebex.Net;
namespace idwzl {
    internal class npzpm {
        private cjbnu logContext;
        /// <summary>
        /// snogn, iisbi and tylwj wrap their elrzj result in uybxl, unlike the other stateful
        /// handlers.
        /// </summary>
        private System.Func<vxybu, hyulu.kxmub, xaiez, uybxl<elrzj<hyulu.kxmub, pkmnu<supgy<byte>>>>> func1;
        private System.Func<supgy<byte>, gweax.kwhsr, xaiez, elrzj<gweax.kwhsr, pkmnu<dxkny>>> func2;
        private System.Func<pkmnu<dxkny>, dxkny, xaiez, elrzj<dxkny, pkmnu<dxkny>>> func3;
        /// <summary>
        /// The state types of ralmk, cwdcc and ohvhj are the same types as mnqim's kwtot, zdecl and
        /// evtio.
        /// </summary>
        private System.Func<dxkny, ukdvl<yrfrw>, xaiez, elrzj<ukdvl<yrfrw>, pkmnu<yrfrw>>> func4;
        /// <summary>
        /// cwdcc and ohvhj take no xaiez context, so they work from their input and state alone.
        /// </summary>
        private System.Func<yrfrw, xdgzd, elrzj<xdgzd, pkmnu<cahte>>> func5;
        private System.Func<cahte, ownnl.qlvfx, elrzj<ownnl.qlvfx, pkmnu<cahte>>> func6;
        private System.Func<pkmnu<hcwin>, bcxzt, xaiez, uybxl<elrzj<bcxzt, pkmnu<hcwin>>>> func7;
        /// <summary>
        /// wiesq has no state or context; its type matches the delegate returned by aivav.qzsbl.
        /// </summary>
        private System.Func<pkmnu<dxkny>, pkmnu<hmyfa>> func8;
        private System.Func<pkmnu<hmyfa>, bcxzt, xaiez, uybxl<elrzj<bcxzt, pkmnu<hmyfa>>>> func9;
        /// <summary>
        /// The types of ahvfs, qlhse and rjgyy match the delegates from ihgts.lydxa, ihgts.wwkbm
        /// and ihgts.cwuuh, all of which return bcxzt.Value as state.
        /// </summary>
        private System.Func<hmyfa, bcxzt, xaiez, elrzj<bcxzt, pkmnu<hcwin>>> func10;
        private System.Func<cahte, bcxzt, xaiez, elrzj<bcxzt, pkmnu<hcwin>>> func11;
        private System.Func<dxkny, bcxzt, xaiez, elrzj<bcxzt, pkmnu<hcwin>>> func12;
        private System.Func<pkmnu<yrfrw>, bcxzt, xaiez, elrzj<bcxzt, pkmnu<yrfrw>>> func13;
        private System.Func<pkmnu<cahte>, bcxzt, xaiez, elrzj<bcxzt, pkmnu<cahte>>> func14;
        /// <summary>
        /// npzpm has no Dispose, so this object's zdecl is not released through it.
        /// </summary>
        private mnqim stateData;
        /// <summary>
        /// Arguments map one to one by position: log to ouuve, handler1 through handler14 to snogn
        /// through ycwva in field order, and state to vgqfd. Two handlers of equal type can be
        /// swapped without a compile error.
        /// </summary>
        public npzpm(cjbnu log, System.Func<vxybu, hyulu.kxmub, xaiez, uybxl<elrzj<hyulu.kxmub, pkmnu<supgy<byte>>>>> handler1, System.Func<supgy<byte>, gweax.kwhsr, xaiez, elrzj<gweax.kwhsr, pkmnu<dxkny>>> handler2, System.Func<pkmnu<dxkny>, dxkny, xaiez, elrzj<dxkny, pkmnu<dxkny>>> handler3, System.Func<dxkny, ukdvl<yrfrw>, xaiez, elrzj<ukdvl<yrfrw>, pkmnu<yrfrw>>> handler4, System.Func<yrfrw, xdgzd, elrzj<xdgzd, pkmnu<cahte>>> handler5, System.Func<cahte, ownnl.qlvfx, elrzj<ownnl.qlvfx, pkmnu<cahte>>> handler6, System.Func<pkmnu<hcwin>, bcxzt, xaiez, uybxl<elrzj<bcxzt, pkmnu<hcwin>>>> handler7, System.Func<pkmnu<dxkny>, pkmnu<hmyfa>> handler8, System.Func<pkmnu<hmyfa>, bcxzt, xaiez, uybxl<elrzj<bcxzt, pkmnu<hmyfa>>>> handler9, System.Func<hmyfa, bcxzt, xaiez, elrzj<bcxzt, pkmnu<hcwin>>> handler10, System.Func<cahte, bcxzt, xaiez, elrzj<bcxzt, pkmnu<hcwin>>> handler11, System.Func<dxkny, bcxzt, xaiez, elrzj<bcxzt, pkmnu<hcwin>>> handler12, System.Func<pkmnu<yrfrw>, bcxzt, xaiez, elrzj<bcxzt, pkmnu<yrfrw>>> handler13, System.Func<pkmnu<cahte>, bcxzt, xaiez, elrzj<bcxzt, pkmnu<cahte>>> handler14, mnqim state) {
            ouuve = log;
            snogn = handler1;
            dpeqf = handler2;
            eiian = handler3;
            ralmk = handler4;
            cwdcc = handler5;
            ohvhj = handler6;
            iisbi = handler7;
            wiesq = handler8;
            tylwj = handler9;
            ahvfs = handler10;
            qlhse = handler11;
            rjgyy = handler12;
            tvzjw = handler13;
            ycwva = handler14;
            vgqfd = state;
        }
        //The current logging context.
        public cjbnu ouuve { get => logContext; private set => logContext = value; }
        /// <summary>
        /// Exposes func1; each handler property below returns its backing field unchanged, in the
        /// same order as the constructor parameters.
        /// </summary>
        public System.Func<vxybu, hyulu.kxmub, xaiez, uybxl<elrzj<hyulu.kxmub, pkmnu<supgy<byte>>>>> snogn { get => func1; private set => func1 = value; }
        public System.Func<supgy<byte>, gweax.kwhsr, xaiez, elrzj<gweax.kwhsr, pkmnu<dxkny>>> dpeqf { get => func2; private set => func2 = value; }
        public System.Func<pkmnu<dxkny>, dxkny, xaiez, elrzj<dxkny, pkmnu<dxkny>>> eiian { get => func3; private set => func3 = value; }
        public System.Func<dxkny, ukdvl<yrfrw>, xaiez, elrzj<ukdvl<yrfrw>, pkmnu<yrfrw>>> ralmk { get => func4; private set => func4 = value; }
        public System.Func<yrfrw, xdgzd, elrzj<xdgzd, pkmnu<cahte>>> cwdcc { get => func5; private set => func5 = value; }
        public System.Func<cahte, ownnl.qlvfx, elrzj<ownnl.qlvfx, pkmnu<cahte>>> ohvhj { get => func6; private set => func6 = value; }
        public System.Func<pkmnu<hcwin>, bcxzt, xaiez, uybxl<elrzj<bcxzt, pkmnu<hcwin>>>> iisbi { get => func7; private set => func7 = value; }
        public System.Func<pkmnu<dxkny>, pkmnu<hmyfa>> wiesq { get => func8; private set => func8 = value; }
        public System.Func<pkmnu<hmyfa>, bcxzt, xaiez, uybxl<elrzj<bcxzt, pkmnu<hmyfa>>>> tylwj { get => func9; private set => func9 = value; }
        public System.Func<hmyfa, bcxzt, xaiez, elrzj<bcxzt, pkmnu<hcwin>>> ahvfs { get => func10; private set => func10 = value; }
        public System.Func<cahte, bcxzt, xaiez, elrzj<bcxzt, pkmnu<hcwin>>> qlhse { get => func11; private set => func11 = value; }
        public System.Func<dxkny, bcxzt, xaiez, elrzj<bcxzt, pkmnu<hcwin>>> rjgyy { get => func12; private set => func12 = value; }
        public System.Func<pkmnu<yrfrw>, bcxzt, xaiez, elrzj<bcxzt, pkmnu<yrfrw>>> tvzjw { get => func13; private set => func13 = value; }
        public System.Func<pkmnu<cahte>, bcxzt, xaiez, elrzj<bcxzt, pkmnu<cahte>>> ycwva { get => func14; private set => func14 = value; }
        /// <summary>
        /// Returns the same mnqim instance passed to the constructor, so changes made through it
        /// are seen by any code holding that instance.
        /// </summary>
        public mnqim vgqfd { get => stateData; private set => stateData = value; }
    }
}
