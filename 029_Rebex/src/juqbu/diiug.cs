/*
 * Collects named combinations of zevnt flags, aliased here as ybzhb, as compile-time constants
 * built by OR-ing members. Several sets are assembled from smaller ones: eyvid from ekxqc, drxdh
 * and fxnpi; tzvuy from ekxqc and drxdh; and sqhfx from ltvhn and cyczn. Since each constant is a
 * bitwise OR, a set whose listed members all appear in another set has every one of its bits set
 * in that other set, whatever values zevnt assigns to the members.
 */
using ybzhb = juqbu.zevnt;


namespace juqbu
{
    static class diiug
    {
        /// <summary>
        /// Twenty-nine members; every flag of cyczn is set here.
        /// </summary>
        public const ybzhb lxjoy = ybzhb.azqvp
            | ybzhb.rzjma
            | ybzhb.zfkvu
            | ybzhb.mkuhy
            | ybzhb.ctlsl
            | ybzhb.mktik
            | ybzhb.seyom
            | ybzhb.nbgck
            | ybzhb.jnosz
            | ybzhb.kisrb
            | ybzhb.cguel
            | ybzhb.espfw
            | ybzhb.wolzg
            | ybzhb.eqcpi
            | ybzhb.lyaot
            | ybzhb.mibtz
            | ybzhb.tyltj
            | ybzhb.hvgsn
            | ybzhb.hyzpy
            | ybzhb.jcqly
            | ybzhb.mgxek
            | ybzhb.csjrz
            | ybzhb.hhnhi
            | ybzhb.cbvci
            | ybzhb.yxipz
            | ybzhb.tamdi
            | ybzhb.ecuue
            | ybzhb.ixikp
            | ybzhb.eizsy;

        /// <summary>
        /// Equals ltvhn | cyczn | ctlsl | mktik | chmdv | seyom | ucfib | nbgck | cguel | espfw |
        /// lyaot | mibtz, because its list is exactly those parts combined.
        /// </summary>
        public const ybzhb sqhfx = ybzhb.ctlsl
            | ybzhb.mktik
            | ybzhb.chmdv
            | ybzhb.seyom
            | ybzhb.ucfib
            | ybzhb.nbgck
            | ybzhb.cguel
            | ybzhb.espfw
            | ybzhb.lyaot
            | ybzhb.mibtz
            | ybzhb.tyltj
            | ybzhb.hvgsn
            | ybzhb.hyzpy
            | ybzhb.jcqly
            | ybzhb.vilbo
            | ybzhb.qnguw
            | ybzhb.mgxek
            | ybzhb.csjrz
            | ybzhb.hhnhi
            | ybzhb.cbvci
            | ybzhb.yxipz
            | ybzhb.tamdi
            | ybzhb.ecuue;

        /// <summary>
        /// Lists exactly the members of ekxqc, drxdh and fxnpi together, so it equals ekxqc | drxdh
        /// | fxnpi; ubngf and tdakn appear in both ekxqc and fxnpi.
        /// </summary>
        public const ybzhb eyvid = ybzhb.ubngf
            | ybzhb.tygja
            | ybzhb.tdakn
            | ybzhb.njprl
            | ybzhb.ngyii
            | ybzhb.stucb
            | ybzhb.innxh
            | ybzhb.ptbke
            | ybzhb.zyoul
            | ybzhb.xwtke
            | ybzhb.eznps
            | ybzhb.dcxch
            | ybzhb.pjmfg
            | ybzhb.lnurs;

        /// <summary>
        /// Shares its first nine members with xaudf; the last three, pjmfg, kcjme and lnurs, are
        /// not in xaudf.
        /// </summary>
        public const ybzhb yhvgw = ybzhb.ubngf
            | ybzhb.tygja
            | ybzhb.lnhtw
            | ybzhb.tdakn
            | ybzhb.njprl
            | ybzhb.ngyii
            | ybzhb.etmxf
            | ybzhb.stucb
            | ybzhb.innxh
            | ybzhb.pjmfg
            | ybzhb.kcjme
            | ybzhb.lnurs;

        /// <summary>
        /// One of the two sets here, with wnoqh, that list thirty-four members.
        /// </summary>
        public const ybzhb xaudf = ybzhb.ubngf
            | ybzhb.tygja
            | ybzhb.lnhtw
            | ybzhb.tdakn
            | ybzhb.njprl
            | ybzhb.ngyii
            | ybzhb.etmxf
            | ybzhb.stucb
            | ybzhb.innxh
            | ybzhb.azqvp
            | ybzhb.rzjma
            | ybzhb.vrrmb
            | ybzhb.dcxch
            | ybzhb.hezgy
            | ybzhb.zfkvu
            | ybzhb.mkuhy
            | ybzhb.ctlsl
            | ybzhb.mktik
            | ybzhb.seyom
            | ybzhb.nbgck
            | ybzhb.jnosz
            | ybzhb.kisrb
            | ybzhb.cguel
            | ybzhb.espfw
            | ybzhb.aible
            | ybzhb.fqzfx
            | ybzhb.tyltj
            | ybzhb.hvgsn
            | ybzhb.hyzpy
            | ybzhb.jcqly
            | ybzhb.hhnhi
            | ybzhb.cbvci
            | ybzhb.yxipz
            | ybzhb.ecuue;

        /// <summary>
        /// Every flag here is also set in fzpjz, whose list opens with this set's first eight
        /// members; the last four, chmdv, ucfib, vilbo and qnguw, are the four that sqhfx has
        /// beyond avaqz.
        /// </summary>
        public const ybzhb tkpfz = ybzhb.ptbke
            | ybzhb.zyoul
            | ybzhb.dpztp
            | ybzhb.boxud
            | ybzhb.nrazf
            | ybzhb.xwtke
            | ybzhb.eznps
            | ybzhb.sykxh
            | ybzhb.chmdv
            | ybzhb.ucfib
            | ybzhb.vilbo
            | ybzhb.qnguw;

        /// <summary>
        /// Twenty-nine members: all of tkpfz plus seventeen others.
        /// </summary>
        public const ybzhb fzpjz = ybzhb.ptbke
            | ybzhb.zyoul
            | ybzhb.dpztp
            | ybzhb.boxud
            | ybzhb.nrazf
            | ybzhb.xwtke
            | ybzhb.eznps
            | ybzhb.sykxh
            | ybzhb.vrrmb
            | ybzhb.dcxch
            | ybzhb.hezgy
            | ybzhb.zfkvu
            | ybzhb.mkuhy
            | ybzhb.chmdv
            | ybzhb.seyom
            | ybzhb.ucfib
            | ybzhb.nbgck
            | ybzhb.hyzpy
            | ybzhb.jcqly
            | ybzhb.vilbo
            | ybzhb.qnguw
            | ybzhb.ecuue
            | ybzhb.pjmfg
            | ybzhb.kcjme
            | ybzhb.lnurs
            | ybzhb.hbrqx
            | ybzhb.zmoor
            | ybzhb.ixikp
            | ybzhb.eizsy;

        /// <summary>
        /// Every flag here is also set in yifeb, and each member except cjwri and jeyem also
        /// appears in lxjoy.
        /// </summary>
        public const ybzhb owqlm = ybzhb.wolzg
            | ybzhb.eqcpi
            | ybzhb.lyaot
            | ybzhb.mibtz
            | ybzhb.cjwri
            | ybzhb.jeyem
            | ybzhb.mgxek
            | ybzhb.csjrz
            | ybzhb.tamdi;

        /// <summary>
        /// Contains all of owqlm plus jnosz, kisrb, cguel, espfw, aible, fqzfx, hhnhi, cbvci and
        /// yxipz.
        /// </summary>
        public const ybzhb yifeb =
            ybzhb.jnosz
            | ybzhb.kisrb
            | ybzhb.cguel
            | ybzhb.espfw
            | ybzhb.aible
            | ybzhb.fqzfx
            | ybzhb.wolzg
            | ybzhb.eqcpi
            | ybzhb.lyaot
            | ybzhb.mibtz
            | ybzhb.cjwri
            | ybzhb.jeyem
            | ybzhb.mgxek
            | ybzhb.csjrz
            | ybzhb.hhnhi
            | ybzhb.cbvci
            | ybzhb.yxipz
            | ybzhb.tamdi;

        /// <summary>
        /// Six members, all listed in jrxqc, so jrxqc includes every bit of this set.
        /// </summary>
        public const ybzhb bnvdo =
            ybzhb.etmxf
            | ybzhb.dpztp
            | ybzhb.hezgy
            | ybzhb.aible
            | ybzhb.cjwri
            | ybzhb.kcjme;

        /// <summary>
        /// Lists every member of lxjoy except yxipz, tamdi and ecuue, and adds boxud, nrazf, chmdv,
        /// ucfib, vilbo, qnguw, hbrqx and zmoor.
        /// </summary>
        public const ybzhb wnoqh =
            ybzhb.azqvp
            | ybzhb.rzjma
            | ybzhb.boxud
            | ybzhb.nrazf
            | ybzhb.zfkvu
            | ybzhb.mkuhy
            | ybzhb.ctlsl
            | ybzhb.mktik
            | ybzhb.chmdv
            | ybzhb.seyom
            | ybzhb.ucfib
            | ybzhb.nbgck
            | ybzhb.jnosz
            | ybzhb.kisrb
            | ybzhb.cguel
            | ybzhb.espfw
            | ybzhb.wolzg
            | ybzhb.eqcpi
            | ybzhb.lyaot
            | ybzhb.mibtz
            | ybzhb.tyltj
            | ybzhb.hvgsn
            | ybzhb.hyzpy
            | ybzhb.jcqly
            | ybzhb.vilbo
            | ybzhb.qnguw
            | ybzhb.mgxek
            | ybzhb.csjrz
            | ybzhb.hhnhi
            | ybzhb.cbvci
            | ybzhb.hbrqx
            | ybzhb.zmoor
            | ybzhb.ixikp
            | ybzhb.eizsy;

        /// <summary>
        /// Ten members, all contained in both sqhfx and wnoqh.
        /// </summary>
        public const ybzhb ltvhn =
            ybzhb.tyltj
            | ybzhb.hvgsn
            | ybzhb.hyzpy
            | ybzhb.jcqly
            | ybzhb.vilbo
            | ybzhb.qnguw
            | ybzhb.mgxek
            | ybzhb.csjrz
            | ybzhb.hhnhi
            | ybzhb.cbvci;

        /// <summary>
        /// The three members that close both sqhfx and avaqz; wnoqh lists none of them.
        /// </summary>
        public const ybzhb cyczn =
            ybzhb.yxipz
            | ybzhb.tamdi
            | ybzhb.ecuue;

        /// <summary>
        /// Equals ekxqc | drxdh | vrrmb: the eight members of those two sets plus vrrmb.
        /// </summary>
        public const ybzhb tzvuy =
            ybzhb.ubngf
            | ybzhb.tdakn
            | ybzhb.njprl
            | ybzhb.stucb
            | ybzhb.innxh
            | ybzhb.ptbke
            | ybzhb.xwtke
            | ybzhb.eznps
            | ybzhb.vrrmb;

        /// <summary>
        /// Lists none of the members of sqhfx or its parts avaqz, ltvhn and cyczn, yet contains all
        /// of drxdh and bnvdo.
        /// </summary>
        public const ybzhb jrxqc = ybzhb.lnhtw
            | ybzhb.njprl
            | ybzhb.ngyii
            | ybzhb.etmxf
            | ybzhb.stucb
            | ybzhb.innxh
            | ybzhb.azqvp
            | ybzhb.rzjma
            | ybzhb.ptbke
            | ybzhb.zyoul
            | ybzhb.dpztp
            | ybzhb.boxud
            | ybzhb.nrazf
            | ybzhb.xwtke
            | ybzhb.eznps
            | ybzhb.sykxh
            | ybzhb.vrrmb
            | ybzhb.dcxch
            | ybzhb.hezgy
            | ybzhb.zfkvu
            | ybzhb.mkuhy
            | ybzhb.jnosz
            | ybzhb.kisrb
            | ybzhb.aible
            | ybzhb.fqzfx
            | ybzhb.wolzg
            | ybzhb.eqcpi
            | ybzhb.cjwri
            | ybzhb.jeyem
            | ybzhb.kcjme
            | ybzhb.lnurs
            | ybzhb.ixikp
            | ybzhb.eizsy;

        /// <summary>
        /// Four members; ubngf and tdakn also appear in fxnpi.
        /// </summary>
        public const ybzhb ekxqc =
            ybzhb.ubngf
            | ybzhb.tdakn
            | ybzhb.njprl
            | ybzhb.ptbke;

        /// <summary>
        /// Every flag here is also set in jrxqc, eyvid and tzvuy.
        /// </summary>
        public const ybzhb drxdh =
            ybzhb.stucb
            | ybzhb.innxh
            | ybzhb.xwtke
            | ybzhb.eznps;

        /// <summary>
        /// Eight members: eyvid's list without drxdh's four and without ekxqc's njprl and ptbke.
        /// </summary>
        public const ybzhb fxnpi =
            ybzhb.ubngf
            | ybzhb.tygja
            | ybzhb.tdakn
            | ybzhb.ngyii
            | ybzhb.zyoul
            | ybzhb.dcxch
            | ybzhb.pjmfg
            | ybzhb.lnurs;

        /// <summary>
        /// Nineteen members: sqhfx without chmdv, ucfib, vilbo and qnguw, so every flag here is set
        /// in sqhfx.
        /// </summary>
        public const ybzhb avaqz =
            ybzhb.ctlsl
            | ybzhb.mktik
            | ybzhb.seyom
            | ybzhb.nbgck
            | ybzhb.cguel
            | ybzhb.espfw
            | ybzhb.lyaot
            | ybzhb.mibtz
            | ybzhb.tyltj
            | ybzhb.hvgsn
            | ybzhb.hyzpy
            | ybzhb.jcqly
            | ybzhb.mgxek
            | ybzhb.csjrz
            | ybzhb.hhnhi
            | ybzhb.cbvci
            | ybzhb.yxipz
            | ybzhb.tamdi
            | ybzhb.ecuue;
    }
}
