/*
 * Converts public Rebex.Net and Rebex.Mail enum values into the internal values used in requests,
 * and converts some server values back. Outbound methods pass any unlisted value to kzezq.ypepj
 * with the parameter name, the value and a message, and throw what it returns. Inbound methods
 * (dilfm, oudsb, cchya) read values taken from server replies, so an unknown value throws
 * EwsException with ParsingError instead. Each pair of opposite methods maps the same members one
 * to one.
 */
namespace rtuin {
  using Rebex;
  using Rebex.Exchange;
  using Rebex.Mail;
  using Rebex.Net;

  internal static class hartc {
    /// <summary>
    /// Only the two directions are mapped; an integer cast to the enum reaches the default case and
    /// throws.
    /// </summary>
    public static izslo jcuzq(Rebex.Net.EwsItemSortOrder sortOrder) {
      switch (sortOrder) {
        case Rebex.Net.EwsItemSortOrder.Ascending:
          return izslo.rksil;
        case Rebex.Net.EwsItemSortOrder.Descending:
          return izslo.bqigc;
        default:
          throw kzezq.ypepj("sortOrder", sortOrder, "Argument is out of range of valid values.");
      }
    }

    /// <summary>
    /// Five sort keys are supported. Each maps to one lkgxl field, the type that ozitu.drgse and
    /// wylsg wrap as field entries.
    /// </summary>
    public static lkgxl bzzcz(Rebex.Net.EwsItemSortBy sortBy) {
      switch (sortBy) {
        case Rebex.Net.EwsItemSortBy.ReceivedDate: return lkgxl.gtlgj;
        case Rebex.Net.EwsItemSortBy.SentDate: return lkgxl.upibx;
        case Rebex.Net.EwsItemSortBy.From: return lkgxl.nmegp;
        case Rebex.Net.EwsItemSortBy.To: return lkgxl.lojwh;
        case Rebex.Net.EwsItemSortBy.Sender: return lkgxl.jpypu;
        default:
          throw kzezq.ypepj("sortBy", sortBy, "Argument is out of range of valid values.");
      }
    }

    /// <summary>
    /// Shallow and Deep each map to one internal traversal value.
    /// </summary>
    public static yshin rwuyi(Rebex.Net.EwsTraversalScope mode) {
      switch (mode) {
        case Rebex.Net.EwsTraversalScope.Shallow:
          return yshin.vdiaj;
        case Rebex.Net.EwsTraversalScope.Deep:
          return yshin.zgqoa;
        default:
          throw kzezq.ypepj("mode", mode, "Argument is out of range of valid values.");
      }
    }

    /// <summary>
    /// Outbound sensitivity mapping. dilfm below is its exact inverse for the four values.
    /// </summary>
    public static SensitivityChoicesType apivu(Rebex.Net.EwsItemSensitivity sensitivity) {
      switch (sensitivity) {
        case Rebex.Net.EwsItemSensitivity.Normal: return SensitivityChoicesType.Normal;
        case Rebex.Net.EwsItemSensitivity.Personal: return SensitivityChoicesType.Personal;
        case Rebex.Net.EwsItemSensitivity.Private: return SensitivityChoicesType.Private;
        case Rebex.Net.EwsItemSensitivity.Confidential: return SensitivityChoicesType.Confidential;
        default:
          throw kzezq.ypepj("sensitivity", sensitivity, "Argument is out of range of valid values.");
      }
    }

    /// <summary>
    /// Inbound direction: the value came from the server, so an unknown value is reported as a
    /// parsing error rather than an argument error.
    /// </summary>
    public static Rebex.Net.EwsItemSensitivity dilfm(SensitivityChoicesType sensitivity) {
      switch (sensitivity) {
        case SensitivityChoicesType.Normal: return Rebex.Net.EwsItemSensitivity.Normal;
        case SensitivityChoicesType.Personal: return Rebex.Net.EwsItemSensitivity.Personal;
        case SensitivityChoicesType.Private: return Rebex.Net.EwsItemSensitivity.Private;
        case SensitivityChoicesType.Confidential: return Rebex.Net.EwsItemSensitivity.Confidential;
        default:
          throw new EwsException("Unexpected sensitivity value received from the server.", EwsExceptionStatus.ParsingError);
      }
    }

    /// <summary>
    /// MailPriority values other than Low, Normal and High throw.
    /// </summary>
    public static yiqya nxfec(MailPriority importance) {
      switch (importance) {
        case MailPriority.Low: return yiqya.rdsun;
        case MailPriority.Normal: return yiqya.rnmxn;
        case MailPriority.High: return yiqya.bfgsn;
        default:
          throw kzezq.ypepj("importance", importance, "Argument is out of range of valid values.");
      }
    }

    /// <summary>
    /// Inverse of nxfec for the three importance levels.
    /// </summary>
    public static MailPriority oudsb(yiqya importance) {
      switch (importance) {
        case yiqya.rdsun: return MailPriority.Low;
        case yiqya.rnmxn: return MailPriority.Normal;
        case yiqya.bfgsn: return MailPriority.High;
        default:
          throw new EwsException("Unexpected importance value received from the server.", EwsExceptionStatus.ParsingError);
      }
    }

    /// <summary>
    /// Eleven special folders are recognised, and any other EwsSpecialFolder value throws.
    /// </summary>
    public static rvqkg yriro(Rebex.Net.EwsSpecialFolder specialFolder) {
      switch (specialFolder) {
        case Rebex.Net.EwsSpecialFolder.Inbox: return rvqkg.dmtnr;
        case Rebex.Net.EwsSpecialFolder.Root: return rvqkg.kjwet;
        case Rebex.Net.EwsSpecialFolder.Drafts: return rvqkg.scxoy;
        case Rebex.Net.EwsSpecialFolder.Calendar: return rvqkg.ssaun;
        case Rebex.Net.EwsSpecialFolder.Tasks: return rvqkg.dwpdi;
        case Rebex.Net.EwsSpecialFolder.Contacts: return rvqkg.jkbhk;
        case Rebex.Net.EwsSpecialFolder.DeletedItems: return rvqkg.mwhgy;
        case Rebex.Net.EwsSpecialFolder.JunkEmail: return rvqkg.ludqf;
        case Rebex.Net.EwsSpecialFolder.Outbox: return rvqkg.iuqtg;
        case Rebex.Net.EwsSpecialFolder.SentItems: return rvqkg.svgbj;
        case Rebex.Net.EwsSpecialFolder.PublicFolders: return rvqkg.fccze;
        default:
          throw kzezq.ypepj("specialFolder", specialFolder, "Argument is out of range of valid values.");
      }
    }

    /// <summary>
    /// vldsh's constructor calls this, so an invalid origin fails when the page view is built
    /// rather than when it is sent.
    /// </summary>
    public static bhgke lxnsx(Rebex.Net.EwsIndexOrigin indexOrigin) {
      switch (indexOrigin) {
        case Rebex.Net.EwsIndexOrigin.Beginning: return bhgke.tpvrz;
        case Rebex.Net.EwsIndexOrigin.End: return bhgke.mwfjf;
        default:
          throw kzezq.ypepj("indexOrigin", indexOrigin, "Argument is out of range of valid values.");
      }
    }

    /// <summary>
    /// roenb and cchya below map Text and Html in opposite directions.
    /// </summary>
    public static cwzdf roenb(Rebex.Net.EwsBodyFormat format) {
      switch (format) {
        case Rebex.Net.EwsBodyFormat.Text: return cwzdf.apqcp;
        case Rebex.Net.EwsBodyFormat.Html: return cwzdf.aucif;
        default:
          throw kzezq.ypepj("format", format, "Argument is out of range of valid values.");
      }
    }

    public static Rebex.Net.EwsBodyFormat cchya(cwzdf type) {
      switch (type) {
        case cwzdf.aucif: return Rebex.Net.EwsBodyFormat.Html;
        case cwzdf.apqcp: return Rebex.Net.EwsBodyFormat.Text;
        default:
          throw new EwsException("Unexpected body type value received from the server.", EwsExceptionStatus.ParsingError);
      }
    }

    /// <summary>
    /// Two delete modes are mapped; anything else throws.
    /// </summary>
    public static ugtpk dgpcd(Rebex.Net.EwsDeleteMode deleteMode) {
      switch (deleteMode) {
        case Rebex.Net.EwsDeleteMode.MoveToDeletedItems: return ugtpk.jbyxo;
        case Rebex.Net.EwsDeleteMode.Permanent: return ugtpk.znklk;
        default:
          throw kzezq.ypepj("deleteMode", deleteMode, "Argument is out of range of valid values.");
      }
    }

    /// <summary>
    /// Returns the status as its underlying integer in decimal text, not as an enum value. For
    /// example, a status whose value is 1 becomes "1". Only the three listed statuses get through.
    /// </summary>
    public static string yjoim(Rebex.Net.EwsFlagStatus flagStatus) {
      switch (flagStatus) {
        case Rebex.Net.EwsFlagStatus.None:
        case Rebex.Net.EwsFlagStatus.Completed:
        case Rebex.Net.EwsFlagStatus.Flagged:
          return ((int)flagStatus).ToString();
        default:
          throw kzezq.ypepj("flagStatus", flagStatus, "Argument is out of range of valid values.");
      }
    }
  }
}
