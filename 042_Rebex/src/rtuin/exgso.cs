/*
 * Collects pulmn property values and turns them into siowr field entries for a request. Two values
 * get special entries, and one of those also depends on the server version.
 */
namespace rtuin {
  using System.Collections.Generic;
  using Rebex.Net;

  internal class exgso {
    private List<pulmn> properties;

    /// <summary>
    /// At least one property is required, and any extra ones follow it in order.
    /// </summary>
    public exgso(pulmn property, params pulmn[] additionalProperties) {
      this.properties = new List<pulmn>();
      this.wzwuy(property, additionalProperties);
    }

    internal List<pulmn> rjjza {
      get { return this.properties; }
    }

    public void wzwuy(pulmn property, params pulmn[] additionalProperties) {
      this.properties.Add(property);
      if (additionalProperties != null) {
        this.properties.AddRange(additionalProperties);
      }
    }

    internal List<siowr> ccnbe(prbir serverVersion) {
      List<siowr> ret = new List<siowr>();
      // Values at or above 0x2000000 produce no entry, so the result can be shorter than the list.
      // Duplicates each produce an entry.
      foreach (pulmn property in this.properties)
        if ((int)property < 0x2000000)
          if (property == pulmn.gnfam) {
            njurl flag = EwsFlag.yahtp();
            ret.Add(flag);
          } else if (property == pulmn.sleno) {
            // The comparison uses the enum's integer value, so every version numbered 8 or lower
            // takes the legacy branch.
            if ((int)serverVersion <= 8) {
              // convert "Body" to "ItemBody" for legacy servers
              njurl ewsMessageBody = EwsMessageBody.piiyx();
              ret.Add(ewsMessageBody);
            } else {
              iufuy ewsField = new iufuy { krdsp = (lkgxl)property };
              ret.Add(ewsField);
            }
          } else {
            // Other values are cast by number, so a pulmn whose value is 5 becomes the lkgxl field
            // with value 5.
            iufuy ewsField = new iufuy { krdsp = (lkgxl)property };
            ret.Add(ewsField);
          }

      return ret;
    }
  }
}
