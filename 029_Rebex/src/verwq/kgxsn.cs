/*
 * Builds handler delegates that turn an incoming eowzf, znkuy or hwhiu into ududb<ciuwt> output,
 * each returning nomlr.jqbml as the next state, plus a predicate over wrapped hwhiu input. The
 * eowzf and hwhiu handlers call context.syich(); the znkuy handler instead works from
 * context.libig.
 */
namespace verwq {
    using System;
    using System.Linq;

    internal static class kgxsn {
        public static Func<eowzf, nomlr, jaoyx, tkfag<nomlr, ududb<ciuwt>>> dgvcm() {
            return Handle;
            tkfag<nomlr, ududb<ciuwt>> Handle(eowzf alert, nomlr state, jaoyx context) {
                hhqfx result = new hhqfx(alert);
                context.syich();
                // The alert, wrapped in hhqfx, goes out through xetrn.uxqbu, while the other
                // handlers pass ciuwt values through dkbpi.
                return jwref.uppql<ududb<ciuwt>, nomlr>(nomlr.jqbml, xetrn.uxqbu<ciuwt>(result));
            }
        }

        public static Func<znkuy, nomlr, jaoyx, tkfag<nomlr, ududb<ciuwt>>> zdhwa() {
            return Handle;
            tkfag<nomlr, ududb<ciuwt>> Handle(znkuy message, nomlr state, jaoyx context) {
                qktjc current = context.libig as qktjc;
                // While amgwx is above 1 (say 2), ucjli is called and an empty sequence is
                // returned; at 1 or below, the same object passes on as a ciuwt.
                if (current.amgwx > 1) {
                    current.ucjli();
                    return jwref.geuev<ududb<ciuwt>, nomlr>(nomlr.jqbml, System.Linq.Enumerable.Empty<ududb<ciuwt>>());
                }

                ciuwt value = current as ciuwt;
                return jwref.uppql<ududb<ciuwt>, nomlr>(nomlr.jqbml, xetrn.dkbpi<ciuwt>(value));
            }
        }

        public static Func<hwhiu, nomlr, jaoyx, tkfag<nomlr, ududb<ciuwt>>> wgmsw() {
            return Handle;
            tkfag<nomlr, ududb<ciuwt>> Handle(hwhiu record, nomlr state, jaoyx context) {
                // libig is read before syich() runs, so the value is captured first.
                ciuwt value = context.libig as xslar;
                context.syich();

                return jwref.uppql<ududb<ciuwt>, nomlr>(nomlr.jqbml, xetrn.dkbpi<ciuwt>(value));
            }
        }

        /// <summary>
        /// For the qbamz case, uoyol.gmyxj decides; otherwise only an nqnzf record whose wvfmm is
        /// wbijp yields true.
        /// </summary>
        public static bool jbyqk(ududb<hwhiu> input, jaoyx context) {
            if (input.qbamz) {
                return input.uoyol.gmyxj;
            }

            hwhiu record = input.ffbal;
            if (record.ekolj == svcji.nqnzf) {
                return record.wvfmm == ttuon.wbijp;
            }

            return false;
        }
    }
}
