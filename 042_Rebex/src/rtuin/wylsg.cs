/*
 * Builds unvlm filter nodes for searches. jpvxx entries compare one field with a string. abgoz
 * groups two entries, casnb and dvshl pair a field with a value, and vnfmx joins a lower and an
 * upper date bound.
 */
namespace rtuin {
  using System;

  internal static class wylsg {
    /// <summary>
    /// Both entries use the same field and value and differ only in their rymsx mode.
    /// </summary>
    internal static unvlm txfin(string contains, lkgxl field) {
      // TO
      jpvxx cntnTo = CreateContains(contains, rymsx.jrevw, field);

      // OR CC
      jpvxx cntnCc = CreateContains(contains, rymsx.bdfbw, field);

      abgoz conc = new abgoz {
        izckn = new unvlm[] { cntnTo, cntnCc }
      };

      unvlm ret = conc;
      return ret;
    }

    internal static unvlm pxmra(string hasTag, lkgxl field) {
      jpvxx cntn = CreateContains(hasTag, rymsx.urjsm, field);

      return cntn;
    }

    /// <summary>
    /// Shared template for txfin and pxmra. It sets the value, mode and field, plus the same fixed
    /// kbrpd, cuzkj and tdsml settings that mhfth uses.
    /// </summary>
    private static jpvxx CreateContains(string value, rymsx op, lkgxl field) {
      return new jpvxx {
        flueq = new ifqbk {
          vadiw = value,
        },
        kdqse = op,
        kbrpd = true,
        cuzkj = sivkm.oxuzb,
        tdsml = true,
        rjxqs = ozitu.drgse(field)
      };
    }

    /// <summary>
    /// csmrg and hdmzy differ only in node type, casnb here and dvshl there. Both target the
    /// lkgxl.omkli field.
    /// </summary>
    internal static unvlm csmrg(string inSubject) {
      ifqbk string_d = ozitu.smnpq(inSubject);

      unvlm ret = kyhmn(ozitu.drgse(lkgxl.omkli), string_d);
      return ret;
    }

    internal static unvlm hdmzy(string subjectIs) {
      ifqbk string_d = ozitu.smnpq(subjectIs);

      unvlm ret = wncun(ozitu.drgse(lkgxl.omkli), string_d);
      return ret;
    }

    /// <summary>
    /// With no alternative field, one entry is returned. Otherwise the same value is matched
    /// against both fields, and the two entries are grouped in an abgoz.
    /// </summary>
    internal static unvlm lbhqd(string value, lkgxl field, lkgxl? alternativeField) {
      jpvxx cntn0 = mhfth(value);
      cntn0.rjxqs = ozitu.drgse(field);

      if (alternativeField.HasValue) {
        jpvxx cntn1 = mhfth(value);
        cntn1.cuzkj = sivkm.oxuzb;
        cntn1.rjxqs = ozitu.drgse(alternativeField.Value);

        abgoz conc = new abgoz {
          izckn = new unvlm[] { cntn0, cntn1 }
        };

        unvlm ret = conc;
        return ret;
      }

      return cntn0;
    }

    /// <summary>
    /// rjxqs is left unset, and lbhqd assigns the field right after each call.
    /// </summary>
    internal static jpvxx mhfth(string value) {
      jpvxx cntn = new jpvxx {
        flueq = new ifqbk {
          vadiw = value,
        },
        kdqse = rymsx.jrevw,
        kbrpd = true,
        cuzkj = sivkm.oxuzb,
        tdsml = true,
      };
      return cntn;
    }

    internal static casnb kyhmn(siowr item, ifqbk value) {
      return new casnb {
        yqtzr = item,
        ubyzc = new eytry {
          kfdsc = value
        }
      };
    }

    internal static unvlm wncun(siowr item, ifqbk value) {
      return new dvshl {
        yqtzr = item,
        ubyzc = new eytry {
          kfdsc = value
        }
      };
    }

    /// <summary>
    /// Covers one calendar day. The time part is dropped, so the lower bound is midnight of the day
    /// and the upper bound is midnight of the next day. Both bounds pass through ToUniversalTime in
    /// ozitu.eakfp; for example, any time on day D gives D 00:00 and D+1 00:00 before that
    /// conversion.
    /// </summary>
    internal static unvlm wtcqh(DateTime date, lkgxl field) {
      iosll start = new iosll {
        yqtzr = ozitu.drgse(field),
        ubyzc = new eytry {
          kfdsc = ozitu.eakfp(date.Date)
        }
      };
      qgtow end = new qgtow {
        yqtzr = ozitu.drgse(field),
        ubyzc = new eytry {
          kfdsc = ozitu.eakfp(date.Date.AddDays(1))
        }
      };

      vnfmx ret = new vnfmx {
        izckn = new unvlm[] { start, end }
      };

      return ret;
    }
  }
}
