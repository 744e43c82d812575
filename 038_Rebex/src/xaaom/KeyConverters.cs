/*
 * Holds one lazily created converter per key family, shared across the process. Each getter builds
 * a converter when its field is null and publishes it with a compare-exchange. Concurrent first
 * calls may each construct one, but every caller returns whichever instance was stored first.
 */
using System.Threading;

namespace xaaom;

/// <summary>
/// Provides lazily created shared key converter instances.
/// </summary>
internal static class KeyConverters {
  private static IKeyConverter? _rsa;
  private static IKeyConverter? _dsa;
  private static IKeyConverter? _ellipticCurve;
  private static IEdwardsKeyConverter? _edwardsCurve;
  private static IKeyConverter? _diffieHellman;

  public static IKeyConverter Rsa {
    get {
      if (_rsa == null) {
        RsaKeyConverter converter = new RsaKeyConverter();
        // Stores the new converter only if the field is still null. A thread that loses the race
        // discards its instance, and the getter returns the stored one.
        Interlocked.CompareExchange(ref _rsa, converter, null);
      }
      return _rsa!;
    }
  }

  public static IKeyConverter Dsa {
    get {
      if (_dsa == null) {
        DsaKeyConverter converter = new DsaKeyConverter();
        Interlocked.CompareExchange(ref _dsa, converter, null);
      }
      return _dsa!;
    }
  }

  public static IKeyConverter EllipticCurve {
    get {
      if (_ellipticCurve == null) {
        EcKeyConverter converter = new EcKeyConverter();
        Interlocked.CompareExchange(ref _ellipticCurve, converter, null);
      }
      return _ellipticCurve!;
    }
  }

  public static IEdwardsKeyConverter EdwardsCurve {
    get {
      if (_edwardsCurve == null) {
        EdKeyConverter converter = new EdKeyConverter();
        Interlocked.CompareExchange(ref _edwardsCurve, converter, null);
      }
      return _edwardsCurve!;
    }
  }

  public static IKeyConverter DiffieHellman {
    get {
      if (_diffieHellman == null) {
        DiffieHellmanUtility converter = new DiffieHellmanUtility();
        Interlocked.CompareExchange(ref _diffieHellman, converter, null);
      }
      return _diffieHellman!;
    }
  }
}
