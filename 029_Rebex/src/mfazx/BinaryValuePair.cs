/*
 * Holds a pair of tndbc<byte> values, set once by the constructor, and offers static default
 * values for each slot.
 */
namespace mfazx {
  using System;
  
  class BinaryValuePair {
    tndbc<byte> primaryValue;
    tndbc<byte> secondaryValue;
    
    public BinaryValuePair(tndbc<byte> primary, tndbc<byte> secondary) {
      // Only the primary is checked; a secondary with jlcyk set is stored as given.
      if (primary.jlcyk) {
        throw new ArgumentNullException(gp.he(56118));
      }
      Primary = primary;
      Secondary = secondary;
    }
    
    public tndbc<byte> Primary {
      get {
        return primaryValue;
      }
      private set {
        primaryValue = value;
      }
    }
    
    public tndbc<byte> Secondary {
      get {
        return secondaryValue;
      }
      private set {
        secondaryValue = value;
      }
    }
    
    /// <summary>
    /// The constructor never falls back to these defaults on its own.
    /// </summary>
    public static tndbc<byte> DefaultPrimary {
      get {
        return yisxj.hivtc;
      }
    }
    
    public static tndbc<byte> DefaultSecondary {
      get {
        return yisxj.ukequ;
      }
    }
  }
}
