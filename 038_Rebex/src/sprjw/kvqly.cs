/*
 * Holds the factories that turn an algorithm descriptor (vxdwo) into an algorithm object (sgfqi),
 * one per concrete class, plus a table keying them by each ddtrs entry's ejsjz value. Each
 * property getter returns a new lambda, and every call of that lambda constructs a new object
 * around the descriptor passed in.
 */
using System;
using System.Collections.Generic;

namespace sprjw {
  internal static class kvqly {
    /// <summary>
    /// Several ids share one factory; if two ejsjz values were equal, this collection initializer
    /// would throw while the type is being initialized.
    /// </summary>
    private static Dictionary<string, Func<vxdwo, sgfqi>> factoriesById = new Dictionary<string, Func<vxdwo, sgfqi>>() {
      { ddtrs.tqboh.ejsjz,            utecd },
      { ddtrs.luwhn.ejsjz,            chjon },
      { ddtrs.kuhch.ejsjz,            chjon },
      { ddtrs.vdahm.ejsjz,            chjon },
      { ddtrs.iwqwu.ejsjz,            delsw },
      { ddtrs.cpaaf.ejsjz,            delsw },
      { ddtrs.qdcdd.ejsjz,            delsw },
      { ddtrs.ldhcm.ejsjz,            chjon },
      { ddtrs.xjalp.ejsjz,            chjon },
      { ddtrs.excei.ejsjz,            chjon },
      { ddtrs.xvabk.ejsjz,            delsw },
      { ddtrs.xlfpy.ejsjz,            delsw },
      { ddtrs.djekg.ejsjz,            delsw },
      { ddtrs.qitwp.ejsjz,            chjon },
      { ddtrs.pllus.ejsjz,            rrefd },
      { ddtrs.tdrrg.ejsjz,            morow }
    };

    public static Func<vxdwo, sgfqi> morow {
      get {
        return (x) => new vqzlq(x);
      }
    }

    public static Func<vxdwo, sgfqi> rrefd {
      get {
        return (x) => new nkxda(x);
      }
    }

    public static Func<vxdwo, sgfqi> utecd {
      get {
        return (x) => new yzsoo(x);
      }
    }

    public static Func<vxdwo, sgfqi> delsw {
      get {
        return (x) => new txuzj(x);
      }
    }

    public static Func<vxdwo, sgfqi> chjon {
      get {
        return (x) => new wgbbd(x);
      }
    }
  }
}
