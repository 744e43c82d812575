namespace rtuin {
  using System;
  using System.Globalization;

  /// <summary>
  /// Static helpers that wrap field URIs and literal values into the objects used by search
  /// filters.
  /// </summary>
  internal static class ozitu {
    // Date/Time in xml is represented by this format or a variation of it
    internal const string jxrld = "yyyy-MM-ddTHH:mm:ssZ";

    // xml objects creation helpers
    internal static iufuy drgse(lkgxl field) {
      iufuy ret = new iufuy();
      ret.krdsp = field;
      return ret;
    }

    internal static ifqbk smnpq(string val) {
      ifqbk ret = new ifqbk();
      ret.vadiw = val;
      return ret;
    }

    // boolean values in xml are always lower case
    internal static ifqbk regdm(bool val) {
      ifqbk ret = new ifqbk();
      ret.vadiw = val ? "true" : "false";
      return ret;
    }

    // XmlEnum attributes are not supported
    internal static ifqbk qywaa(Enum val) {
      ifqbk ret = new ifqbk();
      ret.vadiw = val.ToString();
      return ret;
    }

    // Date/Times in xml must be saved in UTC/GMT, i.e. "Z" time
    internal static ifqbk eakfp(DateTime val) {
      ifqbk ret = new ifqbk();
      // Invariant culture keeps the digits and separators fixed whatever the thread culture is.
      ret.vadiw = val.ToUniversalTime().ToString(jxrld, CultureInfo.InvariantCulture);
      return ret;
    }

    /// <summary>
    /// Only the calendar date is kept: the time is cut to local midnight first, then shifted to
    /// UTC.
    /// </summary>
    internal static ifqbk sdehv(DateTime val) {
      ifqbk ret = new ifqbk();
      ret.vadiw = val.Date.ToUniversalTime().ToString(jxrld, CultureInfo.InvariantCulture);
      return ret;
    }
  }
}
