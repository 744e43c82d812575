/*
 * Converts values of several enums into fixed English text tokens, which are either written
 * straight into an XmlWriter as text content or returned as a string. Each serializer class pairs
 * a Write method and a GetText method that switch over the same enum members and produce identical
 * strings, so the XML output and any string built from GetText agree. The classes keep no state of
 * their own and need no call order; Write relies only on the writer the caller passes in. Any enum
 * value without a mapping, including an integer cast to the enum type, ends in an
 * ArgumentOutOfRangeException rather than a guessed string.
 */
using System;
using System.Security.Authentication;
using System.Xml;
using qeqba;
using jydby;
using rttfi;
using wgcnw;
using fyzsv;
using co;
using pg;
using qh;
using ic;
using qr;
using p;
using yd;
using ysnzt;
using qrqvy;
using fzlzu;
using ib9;
using u6n;
using lys;
using mi7;
using ga;
using gv;
using ru;
using qo;
using c9;
using qds;
using k1l;
using nn;
using uts;
using fn;
using nk;
using bbr;
using yfs;
using pmi;
using y4t;
using aib;
using ifv;
using ire;
using f;
using pq;
using fb;
using gm;
using oh;
using cg8;
using xs;
using p9;
using q9;
using h0e;
using x80;
using p7l;
using y44;
using e31;
using xv;
using h0;
using g4;
using ki;
using xh;
using bx;
using lk;
using h8;
using io;
using mq;
using g0;
using c3;
using uc;
using uk8;
using uv8;
using gf8;
using lck;
using uks;
using qos;
using sjy;
using fb8;
using zhq;
using kx6;
using bi;
using yt;
using n1;
using hw;
using mnb;
using qt;
using hy;
using dz;
using bdg;
using mly;
using rn;
using oa;
using ym;
using mz;
using qz;
using bn;
using gcn;
using xvx;
using gx;
using l;
using brz;
using vn;
using ngq;
using ud;
using uq;
using ly;
using jn;
using yq;
using ny;
using pls;
using cz;
using jew;
using wgi;
using v;
using fj;
using bi0;
using bz0;
using z0;
using mb;
using qn;
using dr;
using cg;
using sw;
using rr;
using t;
using fe;
using xyp;
using zzc;
using zzr;
using nem;
using hqz;
using sdt;
using n9l;
using afa;
using g9r;
using t9d;
using d8a;
using b5s;
using iyk;
using l9s;
using dib;
using nm;
using vg;
using l4;
using qi;
using ehn;
using fng;
using dx;
using yl;
using xd;
using oo;
using eh2;
using j1;
using jg;
using h5j;
using wv;
using im;
using u30;
using ss;
using q5;
using ep;
using k4f;
using wgh;
using f0;
using w5q;
using sy;
using exu;
using aec;
using esd;
using jc;
using xu;
using to;
using r5a;
using fs;
using vm;
using l50;
using z40;
using h1u;
using n75;
using a65;
using ix;
using xaf;
using gsd;
using ju;
using jq;
using rs;
using yb;
using gom;
using bdt;
using az;
using am;
using bem;
using wf;
using ip;
using dt;
using kba;
using ga9;
using iw;
using xq;
using kfw;
using pfy;
using b55;
using af;
using ki3;
using hs;
using pf;
using elj;
using qx;
using bk;
using ig;
using zsc;
using wd7;
using cu;
using hl;
using ejo;
using fgx;
using pm;
using c1r;
using gik;
using xm5;
using qrs;
using o1;
using hj;
using pb;
using gda;
using gn8;

#nullable disable
namespace gjgit
{
  /// <summary>
  /// Maps four xqcns members to the words Excellent, Good, Fair and Poor. Both methods hold the
  /// same member-to-text table, so a member added to one switch must be added to the other, or
  /// Write and GetText will disagree on which values they accept.
  /// </summary>
  internal class QualityRatingSerializer
  {
    /// <summary>
    /// Emits only text content through WriteValue and opens or closes no element or attribute, so
    /// the caller must already have opened the node the value belongs to. For example, with the
    /// writer inside an open element, xqcns.iqeyy produces the content Fair. If writer is null, a
    /// mapped value fails with NullReferenceException at WriteValue, while an unmapped value still
    /// throws ArgumentOutOfRangeException first.
    /// </summary>
    public static void Write(XmlWriter writer, xqcns value)
    {
      // Each case writes one literal string and breaks, so a call writes at most one token.
      switch (value)
      {
        case xqcns.bhquj:
          writer.WriteValue("Excellent");
          break;
        case xqcns.uzrxc:
          writer.WriteValue("Good");
          break;
        case xqcns.iqeyy:
          writer.WriteValue("Fair");
          break;
        case xqcns.ocsem:
          writer.WriteValue("Poor");
          break;
        default:
          // Reached for any value that matches none of the case labels, such as an integer cast to
          // xqcns. The exception is thrown before the writer is touched, so nothing partial is
          // written. The message template and the boxed value are passed to uygol, and the
          // parameter is named value.
          throw new ArgumentOutOfRangeException("value", "Argument value '{0}' is out of range of valid values.".uygol((object) value));
      }
    }

    /// <summary>
    /// Returns the same word that Write would emit, for callers that need the token as a string; no
    /// writer is involved.
    /// </summary>
    public static string GetText(xqcns value)
    {
      switch (value)
      {
        case xqcns.bhquj:
          return "Excellent";
        case xqcns.uzrxc:
          return "Good";
        case xqcns.iqeyy:
          return "Fair";
        case xqcns.ocsem:
          return "Poor";
        default:
          // Follows the same failure path as Write: an unmapped value throws instead of returning
          // null or an empty string, so a missing token never passes silently.
          throw new ArgumentOutOfRangeException("value", "Argument value '{0}' is out of range of valid values.".uygol((object) value));
      }
    }
  }

  /// <summary>
  /// Turns zgpkm members into six view-type names, from None to DetailedMerged. Four members are
  /// matched by case labels and two by if checks in the default branch; both routes give the same
  /// result, so when editing, keep Write and GetText matching on all six.
  /// </summary>
  internal class FreeBusyViewTypeSerializer
  {
    /// <summary>
    /// Writes the token as text content of the node the caller has open. Trace for zgpkm.amqrs: it
    /// matches none of the four case labels, falls into default, fails the jguta test, passes the
    /// amqrs test, and writes DetailedMerged before leaving the switch.
    /// </summary>
    public static void Write(XmlWriter writer, zgpkm value)
    {
      switch (value)
      {
        case zgpkm.lgoxw:
          writer.WriteValue("None");
          break;
        case zgpkm.mzvan:
          writer.WriteValue("MergedOnly");
          break;
        case zgpkm.fgdwm:
          writer.WriteValue("FreeBusy");
          break;
        case zgpkm.qupdq:
          writer.WriteValue("FreeBusyMerged");
          break;
        default:
          // The break inside each if leaves the switch after writing, so the throw below runs only
          // when both comparisons fail.
          if (value == zgpkm.jguta)
          {
            writer.WriteValue("Detailed");
            break;
          }
          if (value == zgpkm.amqrs)
          {
            writer.WriteValue("DetailedMerged");
            break;
          }
          // Only values that match neither a case label nor either comparison reach this point,
          // and the writer has received nothing for them.
          throw new ArgumentOutOfRangeException("value", "Argument value '{0}' is out of range of valid values.".uygol((object) value));
      }
    }

    /// <summary>
    /// Mirrors Write but returns the string; the returns inside the default branch end the method
    /// just as the case labels do.
    /// </summary>
    public static string GetText(zgpkm value)
    {
      switch (value)
      {
        case zgpkm.lgoxw:
          return "None";
        case zgpkm.mzvan:
          return "MergedOnly";
        case zgpkm.fgdwm:
          return "FreeBusy";
        case zgpkm.qupdq:
          return "FreeBusyMerged";
        default:
          // Checked after the four labels, so a value equal to zgpkm.jguta returns Detailed
          // without reaching the amqrs comparison.
          if (value == zgpkm.jguta)
            return "Detailed";
          if (value == zgpkm.amqrs)
            return "DetailedMerged";
          // Thrown for the same set of values that make Write throw, which keeps the two methods
          // equal in what they accept.
          throw new ArgumentOutOfRangeException("value", "Argument value '{0}' is out of range of valid values.".uygol((object) value));
      }
    }
  }

  /// <summary>
  /// Maps each grtfr member to the name of a response message, emitted exactly as spelled in the
  /// switch. The long table is duplicated between Write and GetText, so an added or renamed member
  /// must be edited in both places to keep them matching.
  /// </summary>
  internal class ResponseMessageNameSerializer
  {
    /// <summary>
    /// Writes the name as a text value only and starts no element with that name, so the output is
    /// content inside whatever node the caller has open, not a tag.
    /// </summary>
    public static void Write(XmlWriter writer, grtfr value)
    {
      switch (value)
      {
        case grtfr.hsdnr:
          writer.WriteValue("ApplyConversationActionResponseMessage");
          break;
        case grtfr.jjlak:
          writer.WriteValue("ArchiveItemResponseMessage");
          break;
        case grtfr.hfiot:
          writer.WriteValue("ConvertIdResponseMessage");
          break;
        case grtfr.yvlar:
          writer.WriteValue("CopyFolderResponseMessage");
          break;
        case grtfr.glprd:
          writer.WriteValue("CopyItemResponseMessage");
          break;
        case grtfr.jmnid:
          writer.WriteValue("CreateAttachmentResponseMessage");
          break;
        case grtfr.wxrmy:
          writer.WriteValue("CreateFolderPathResponseMessage");
          break;
        case grtfr.oycnh:
          writer.WriteValue("CreateFolderResponseMessage");
          break;
        case grtfr.rwlob:
          writer.WriteValue("CreateItemResponseMessage");
          break;
        case grtfr.zdgdx:
          writer.WriteValue("CreateManagedFolderResponseMessage");
          break;
        case grtfr.exdrs:
          writer.WriteValue("CreateUserConfigurationResponseMessage");
          break;
        case grtfr.vcmji:
          writer.WriteValue("DeleteAttachmentResponseMessage");
          break;
        case grtfr.wvdwn:
          writer.WriteValue("DeleteFolderResponseMessage");
          break;
        case grtfr.knwpe:
          writer.WriteValue("DeleteItemResponseMessage");
          break;
        case grtfr.ztxtz:
          writer.WriteValue("DeleteUserConfigurationResponseMessage");
          break;
        case grtfr.kabpe:
          writer.WriteValue("EmptyFolderResponseMessage");
          break;
        case grtfr.ffjlz:
          writer.WriteValue("ExpandDLResponseMessage");
          break;
        case grtfr.ztatc:
          writer.WriteValue("ExportItemsResponseMessage");
          break;
        case grtfr.lmtfk:
          writer.WriteValue("FindFolderResponseMessage");
          break;
        case grtfr.vsoaq:
          writer.WriteValue("FindItemResponseMessage");
          break;
        case grtfr.lhqzx:
          writer.WriteValue("FindMailboxStatisticsByKeywordsResponseMessage");
          break;
        case grtfr.lzksi:
          writer.WriteValue("FindPeopleResponseMessage");
          break;
        case grtfr.vbwfc:
          writer.WriteValue("GetAppManifestsResponseMessage");
          break;
        case grtfr.qmsxn:
          writer.WriteValue("GetAttachmentResponseMessage");
          break;
        case grtfr.rncns:
          writer.WriteValue("GetClientAccessTokenResponseMessage");
          break;
        case grtfr.narid:
          writer.WriteValue("GetClientExtensionResponseMessage");
          break;
        case grtfr.slazs:
          writer.WriteValue("GetConversationItemsResponseMessage");
          break;
        case grtfr.ypkno:
          writer.WriteValue("GetDiscoverySearchConfigurationResponseMessage");
          break;
        case grtfr.zjilg:
          writer.WriteValue("GetEncryptionConfigurationResponseMessage");
          break;
        case grtfr.kqndt:
          writer.WriteValue("GetEventsResponseMessage");
          break;
        case grtfr.jaqmz:
          writer.WriteValue("GetFolderResponseMessage");
          break;
        case grtfr.yfcgj:
          writer.WriteValue("GetHoldOnMailboxesResponseMessage");
          break;
        case grtfr.kibop:
          writer.WriteValue("GetItemResponseMessage");
          break;
        case grtfr.kawne:
          writer.WriteValue("GetNonIndexableItemDetailsResponseMessage");
          break;
        case grtfr.bbejo:
          writer.WriteValue("GetNonIndexableItemStatisticsResponseMessage");
          break;
        case grtfr.ifqhi:
          // This token and those for suoat, tmeed, rhtvv and luzaq end in Response without the
          // Message suffix. They are emitted verbatim, so no common suffix may be assumed when
          // these strings are changed or compared.
          writer.WriteValue("GetPasswordExpirationDateResponse");
          break;
        case grtfr.wmoot:
          writer.WriteValue("GetPersonaResponseMessage");
          break;
        case grtfr.suoat:
          writer.WriteValue("GetRemindersResponse");
          break;
        case grtfr.tmeed:
          writer.WriteValue("GetRoomListsResponse");
          break;
        case grtfr.rhtvv:
          writer.WriteValue("GetRoomsResponse");
          break;
        case grtfr.ktazr:
          writer.WriteValue("GetSearchableMailboxesResponseMessage");
          break;
        case grtfr.ivgyr:
          writer.WriteValue("GetServerTimeZonesResponseMessage");
          break;
        case grtfr.sovyn:
          writer.WriteValue("GetSharingFolderResponseMessage");
          break;
        case grtfr.ytmvx:
          writer.WriteValue("GetSharingMetadataResponseMessage");
          break;
        case grtfr.pmwtk:
          writer.WriteValue("GetStreamingEventsResponseMessage");
          break;
        case grtfr.pwagx:
          writer.WriteValue("GetUserConfigurationResponseMessage");
          break;
        case grtfr.alvlx:
          writer.WriteValue("GetUserPhotoResponseMessage");
          break;
        case grtfr.cmpwl:
          writer.WriteValue("GetUserRetentionPolicyTagsResponseMessage");
          break;
        case grtfr.wnqia:
          writer.WriteValue("MarkAllItemsAsReadResponseMessage");
          break;
        case grtfr.eqgqe:
          writer.WriteValue("MarkAsJunkResponseMessage");
          break;
        case grtfr.xuyxg:
          writer.WriteValue("MoveFolderResponseMessage");
          break;
        case grtfr.yxhoc:
          writer.WriteValue("MoveItemResponseMessage");
          break;
        case grtfr.luzaq:
          writer.WriteValue("PerformReminderActionResponse");
          break;
        case grtfr.htjak:
          writer.WriteValue("RefreshSharingFolderResponseMessage");
          break;
        case grtfr.meqjb:
          writer.WriteValue("ResolveNamesResponseMessage");
          break;
        case grtfr.bwnsf:
          writer.WriteValue("SearchMailboxesResponseMessage");
          break;
        case grtfr.yqjcz:
          writer.WriteValue("SendItemResponseMessage");
          break;
        case grtfr.gnxfz:
          writer.WriteValue("SendNotificationResponseMessage");
          break;
        case grtfr.ffauz:
          writer.WriteValue("SetClientExtensionResponseMessage");
          break;
        case grtfr.bnpst:
          writer.WriteValue("SetEncryptionConfigurationResponseMessage");
          break;
        case grtfr.lhggs:
          writer.WriteValue("SetHoldOnMailboxesResponseMessage");
          break;
        case grtfr.seowe:
          writer.WriteValue("SubscribeResponseMessage");
          break;
        case grtfr.cjoid:
          writer.WriteValue("SyncFolderHierarchyResponseMessage");
          break;
        case grtfr.vlxaj:
          writer.WriteValue("SyncFolderItemsResponseMessage");
          break;
        case grtfr.twebe:
          writer.WriteValue("UnsubscribeResponseMessage");
          break;
        case grtfr.gevkz:
          writer.WriteValue("UpdateFolderResponseMessage");
          break;
        case grtfr.ngvyu:
          writer.WriteValue("UpdateItemInRecoverableItemsResponseMessage");
          break;
        case grtfr.rkdjh:
          writer.WriteValue("UpdateItemResponseMessage");
          break;
        case grtfr.cyaax:
          writer.WriteValue("UpdateMailboxAssociationResponseMessage");
          break;
        case grtfr.wqsre:
          writer.WriteValue("UpdateUserConfigurationResponseMessage");
          break;
        case grtfr.qpoia:
          writer.WriteValue("UploadItemsResponseMessage");
          break;
        // Unmapped grtfr values throw here before any write, which leaves the writer unchanged.
        default:
          throw new ArgumentOutOfRangeException("value", "Argument value '{0}' is out of range of valid values.".uygol((object) value));
      }
    }

    /// <summary>
    /// Returns the same name that Write emits for each member, so a value written to XML and the
    /// text from GetText compare equal as strings.
    /// </summary>
    public static string GetText(grtfr value)
    {
      switch (value)
      {
        case grtfr.hsdnr:
          return "ApplyConversationActionResponseMessage";
        case grtfr.jjlak:
          return "ArchiveItemResponseMessage";
        case grtfr.hfiot:
          return "ConvertIdResponseMessage";
        case grtfr.yvlar:
          return "CopyFolderResponseMessage";
        case grtfr.glprd:
          return "CopyItemResponseMessage";
        case grtfr.jmnid:
          return "CreateAttachmentResponseMessage";
        case grtfr.wxrmy:
          return "CreateFolderPathResponseMessage";
        case grtfr.oycnh:
          return "CreateFolderResponseMessage";
        case grtfr.rwlob:
          return "CreateItemResponseMessage";
        case grtfr.zdgdx:
          return "CreateManagedFolderResponseMessage";
        case grtfr.exdrs:
          return "CreateUserConfigurationResponseMessage";
        case grtfr.vcmji:
          return "DeleteAttachmentResponseMessage";
        case grtfr.wvdwn:
          return "DeleteFolderResponseMessage";
        case grtfr.knwpe:
          return "DeleteItemResponseMessage";
        case grtfr.ztxtz:
          return "DeleteUserConfigurationResponseMessage";
        case grtfr.kabpe:
          return "EmptyFolderResponseMessage";
        case grtfr.ffjlz:
          return "ExpandDLResponseMessage";
        case grtfr.ztatc:
          return "ExportItemsResponseMessage";
        case grtfr.lmtfk:
          return "FindFolderResponseMessage";
        case grtfr.vsoaq:
          return "FindItemResponseMessage";
        case grtfr.lhqzx:
          return "FindMailboxStatisticsByKeywordsResponseMessage";
        case grtfr.lzksi:
          return "FindPeopleResponseMessage";
        case grtfr.vbwfc:
          return "GetAppManifestsResponseMessage";
        case grtfr.qmsxn:
          return "GetAttachmentResponseMessage";
        case grtfr.rncns:
          return "GetClientAccessTokenResponseMessage";
        case grtfr.narid:
          return "GetClientExtensionResponseMessage";
        case grtfr.slazs:
          return "GetConversationItemsResponseMessage";
        case grtfr.ypkno:
          return "GetDiscoverySearchConfigurationResponseMessage";
        case grtfr.zjilg:
          return "GetEncryptionConfigurationResponseMessage";
        case grtfr.kqndt:
          return "GetEventsResponseMessage";
        case grtfr.jaqmz:
          return "GetFolderResponseMessage";
        case grtfr.yfcgj:
          return "GetHoldOnMailboxesResponseMessage";
        case grtfr.kibop:
          return "GetItemResponseMessage";
        case grtfr.kawne:
          return "GetNonIndexableItemDetailsResponseMessage";
        case grtfr.bbejo:
          return "GetNonIndexableItemStatisticsResponseMessage";
        case grtfr.ifqhi:
          return "GetPasswordExpirationDateResponse";
        case grtfr.wmoot:
          return "GetPersonaResponseMessage";
        case grtfr.suoat:
          return "GetRemindersResponse";
        case grtfr.tmeed:
          return "GetRoomListsResponse";
        case grtfr.rhtvv:
          return "GetRoomsResponse";
        case grtfr.ktazr:
          return "GetSearchableMailboxesResponseMessage";
        case grtfr.ivgyr:
          return "GetServerTimeZonesResponseMessage";
        case grtfr.sovyn:
          return "GetSharingFolderResponseMessage";
        case grtfr.ytmvx:
          return "GetSharingMetadataResponseMessage";
        case grtfr.pmwtk:
          return "GetStreamingEventsResponseMessage";
        case grtfr.pwagx:
          return "GetUserConfigurationResponseMessage";
        case grtfr.alvlx:
          return "GetUserPhotoResponseMessage";
        case grtfr.cmpwl:
          return "GetUserRetentionPolicyTagsResponseMessage";
        case grtfr.wnqia:
          return "MarkAllItemsAsReadResponseMessage";
        case grtfr.eqgqe:
          return "MarkAsJunkResponseMessage";
        case grtfr.xuyxg:
          return "MoveFolderResponseMessage";
        case grtfr.yxhoc:
          return "MoveItemResponseMessage";
        case grtfr.luzaq:
          return "PerformReminderActionResponse";
        case grtfr.htjak:
          return "RefreshSharingFolderResponseMessage";
        case grtfr.meqjb:
          return "ResolveNamesResponseMessage";
        case grtfr.bwnsf:
          return "SearchMailboxesResponseMessage";
        case grtfr.yqjcz:
          return "SendItemResponseMessage";
        case grtfr.gnxfz:
          return "SendNotificationResponseMessage";
        case grtfr.ffauz:
          return "SetClientExtensionResponseMessage";
        case grtfr.bnpst:
          return "SetEncryptionConfigurationResponseMessage";
        case grtfr.lhggs:
          return "SetHoldOnMailboxesResponseMessage";
        case grtfr.seowe:
          return "SubscribeResponseMessage";
        case grtfr.cjoid:
          return "SyncFolderHierarchyResponseMessage";
        case grtfr.vlxaj:
          return "SyncFolderItemsResponseMessage";
        case grtfr.twebe:
          return "UnsubscribeResponseMessage";
        case grtfr.gevkz:
          return "UpdateFolderResponseMessage";
        case grtfr.ngvyu:
          return "UpdateItemInRecoverableItemsResponseMessage";
        case grtfr.rkdjh:
          return "UpdateItemResponseMessage";
        case grtfr.cyaax:
          return "UpdateMailboxAssociationResponseMessage";
        case grtfr.wqsre:
          return "UpdateUserConfigurationResponseMessage";
        case grtfr.qpoia:
          return "UploadItemsResponseMessage";
        default:
          // Any grtfr value missing from the table above throws rather than producing an empty
          // name.
          throw new ArgumentOutOfRangeException("value", "Argument value '{0}' is out of range of valid values.".uygol((object) value));
      }
    }
  }

  /// <summary>
  /// Maps three eifrk members to Install, Uninstall and Configure.
  /// </summary>
  internal class ExtensionActionSerializer
  {
    /// <summary>
    /// With the writer inside an open element, eifrk.cbsjx produces the text Uninstall; no tags are
    /// written around it.
    /// </summary>
    public static void Write(XmlWriter writer, eifrk value)
    {
      switch (value)
      {
        case eifrk.cexos:
          writer.WriteValue("Install");
          break;
        case eifrk.cbsjx:
          writer.WriteValue("Uninstall");
          break;
        case eifrk.fgrao:
          writer.WriteValue("Configure");
          break;
        default:
          // Any other eifrk value throws ArgumentOutOfRangeException naming the parameter value,
          // and nothing is written.
          throw new ArgumentOutOfRangeException("value", "Argument value '{0}' is out of range of valid values.".uygol((object) value));
      }
    }

    /// <summary>
    /// Holds the same table as Write and returns it as a string; the two methods must be changed
    /// together.
    /// </summary>
    public static string GetText(eifrk value)
    {
      switch (value)
      {
        case eifrk.cexos:
          return "Install";
        case eifrk.cbsjx:
          return "Uninstall";
        case eifrk.fgrao:
          return "Configure";
        default:
          throw new ArgumentOutOfRangeException("value", "Argument value '{0}' is out of range of valid values.".uygol((object) value));
      }
    }
  }

  /// <summary>
  /// Maps two ipubt members: ljcmr to Default through a case label, and bxpkz to Compact through a
  /// comparison in the default branch.
  /// </summary>
  internal class ViewStyleSerializer
  {
    /// <summary>
    /// Trace for ipubt.bxpkz: it misses the only case label, enters default, equals bxpkz and
    /// writes Compact, and then break leaves the switch.
    /// </summary>
    public static void Write(XmlWriter writer, ipubt value)
    {
      switch (value)
      {
        case ipubt.ljcmr:
          writer.WriteValue("Default");
          break;
        default:
          if (value == ipubt.bxpkz)
          {
            writer.WriteValue("Compact");
            break;
          }
          // Reached only when value is neither ljcmr nor bxpkz.
          throw new ArgumentOutOfRangeException("value", "Argument value '{0}' is out of range of valid values.".uygol((object) value));
      }
    }

    /// <summary>
    /// Returns the same two tokens as Write, using the same order of label first, then comparison.
    /// </summary>
    public static string GetText(ipubt value)
    {
      switch (value)
      {
        case ipubt.ljcmr:
          return "Default";
        default:
          if (value == ipubt.bxpkz)
            return "Compact";
          throw new ArgumentOutOfRangeException("value", "Argument value '{0}' is out of range of valid values.".uygol((object) value));
      }
    }
  }

  /// <summary>
  /// Maps pndxy members to Dismiss and Snooze, using one case label and one comparison in the
  /// default branch.
  /// </summary>
  internal class ReminderActionTypeSerializer
  {
    /// <summary>
    /// pndxy.zudnc matches the case label and writes Dismiss, and pndxy.gqkqk falls to default,
    /// where the comparison matches and Snooze is written. Every other value throws before any
    /// output.
    /// </summary>
    public static void Write(XmlWriter writer, pndxy value)
    {
      switch (value)
      {
        case pndxy.zudnc:
          writer.WriteValue("Dismiss");
          break;
        default:
          if (value == pndxy.gqkqk)
          {
            writer.WriteValue("Snooze");
            break;
          }
          throw new ArgumentOutOfRangeException("value", "Argument value '{0}' is out of range of valid values.".uygol((object) value));
      }
    }

    /// <summary>
    /// String form of the same two tokens; changing the mapping in one method without the other
    /// makes the XML output and the returned text disagree.
    /// </summary>
    public static string GetText(pndxy value)
    {
      switch (value)
      {
        case pndxy.zudnc:
          return "Dismiss";
        default:
          if (value == pndxy.gqkqk)
            return "Snooze";
          throw new ArgumentOutOfRangeException("value", "Argument value '{0}' is out of range of valid values.".uygol((object) value));
      }
    }
  }

  /// <summary>
  /// Maps five higvg members to Organizer, Required, Optional, Room and Resource.
  /// </summary>
  internal class AttendeeTypeSerializer
  {
    /// <summary>
    /// Writes only the text token; the caller decides, before this call, which element or attribute
    /// the token belongs to.
    /// </summary>
    public static void Write(XmlWriter writer, higvg value)
    {
      switch (value)
      {
        case higvg.bgpro:
          writer.WriteValue("Organizer");
          break;
        case higvg.zayrr:
          writer.WriteValue("Required");
          break;
        case higvg.fdmnv:
          writer.WriteValue("Optional");
          break;
        case higvg.afvgj:
          writer.WriteValue("Room");
          break;
        case higvg.ibrru:
          writer.WriteValue("Resource");
          break;
        default:
          throw new ArgumentOutOfRangeException("value", "Argument value '{0}' is out of range of valid values.".uygol((object) value));
      }
    }

    /// <summary>
    /// Returns the same token that Write would write; for higvg.afvgj both give Room.
    /// </summary>
    public static string GetText(higvg value)
    {
      switch (value)
      {
        case higvg.bgpro:
          return "Organizer";
        case higvg.zayrr:
          return "Required";
        case higvg.fdmnv:
          return "Optional";
        case higvg.afvgj:
          return "Room";
        case higvg.ibrru:
          return "Resource";
        default:
          throw new ArgumentOutOfRangeException("value", "Argument value '{0}' is out of range of valid values.".uygol((object) value));
      }
    }
  }

  /// <summary>
  /// Maps seven zzbqr members to names ending in Event, such as CopiedEvent and
  /// FreeBusyChangedEvent.
  /// </summary>
  internal class NotificationEventTypeSerializer
  {
    /// <summary>
    /// The names are written as text values, not used as element names.
    /// </summary>
    public static void Write(XmlWriter writer, zzbqr value)
    {
      switch (value)
      {
        case zzbqr.dypqi:
          writer.WriteValue("CopiedEvent");
          break;
        case zzbqr.kzglh:
          writer.WriteValue("CreatedEvent");
          break;
        case zzbqr.aoxwi:
          writer.WriteValue("DeletedEvent");
          break;
        case zzbqr.ytmtf:
          writer.WriteValue("ModifiedEvent");
          break;
        case zzbqr.hxdlr:
          writer.WriteValue("MovedEvent");
          break;
        case zzbqr.wmrkr:
          writer.WriteValue("NewMailEvent");
          break;
        case zzbqr.khhpr:
          writer.WriteValue("FreeBusyChangedEvent");
          break;
        default:
          throw new ArgumentOutOfRangeException("value", "Argument value '{0}' is out of range of valid values.".uygol((object) value));
      }
    }

    /// <summary>
    /// Returns the same mapping as a string; an unlisted zzbqr value throws instead of falling back
    /// to a default name.
    /// </summary>
    public static string GetText(zzbqr value)
    {
      switch (value)
      {
        case zzbqr.dypqi:
          return "CopiedEvent";
        case zzbqr.kzglh:
          return "CreatedEvent";
        case zzbqr.aoxwi:
          return "DeletedEvent";
        case zzbqr.ytmtf:
          return "ModifiedEvent";
        case zzbqr.hxdlr:
          return "MovedEvent";
        case zzbqr.wmrkr:
          return "NewMailEvent";
        case zzbqr.khhpr:
          return "FreeBusyChangedEvent";
        default:
          throw new ArgumentOutOfRangeException("value", "Argument value '{0}' is out of range of valid values.".uygol((object) value));
      }
    }
  }

  /// <summary>
  /// Maps three ybhdi members to Best, HTML and Text.
  /// </summary>
  internal class BodyTypeSerializer
  {
    public static void Write(XmlWriter writer, ybhdi value)
    {
      switch (value)
      {
        case ybhdi.vdvas:
          writer.WriteValue("Best");
          break;
        case ybhdi.uadbx:
          // Written in capitals as HTML, unlike Best and Text. The writer emits this exact casing,
          // so the spelling here and in GetText must stay identical.
          writer.WriteValue("HTML");
          break;
        case ybhdi.ulqqj:
          writer.WriteValue("Text");
          break;
        default:
          throw new ArgumentOutOfRangeException("value", "Argument value '{0}' is out of range of valid values.".uygol((object) value));
      }
    }

    /// <summary>
    /// Returns the same three tokens as Write; ybhdi.uadbx gives HTML in both methods.
    /// </summary>
    public static string GetText(ybhdi value)
    {
      switch (value)
      {
        case ybhdi.vdvas:
          return "Best";
        case ybhdi.uadbx:
          return "HTML";
        case ybhdi.ulqqj:
          return "Text";
        default:
          throw new ArgumentOutOfRangeException("value", "Argument value '{0}' is out of range of valid values.".uygol((object) value));
      }
    }
  }

  /// <summary>
  /// Maps four prjqj members to None, Private, Secret and Public.
  /// </summary>
  internal class VisibilitySerializer
  {
    /// <summary>
    /// Writes the token as text content; a value outside the four cases throws before anything
    /// reaches the writer.
    /// </summary>
    public static void Write(XmlWriter writer, prjqj value)
    {
      switch (value)
      {
        case prjqj.oftaw:
          writer.WriteValue("None");
          break;
        case prjqj.qlmem:
          writer.WriteValue("Private");
          break;
        case prjqj.rrbka:
          writer.WriteValue("Secret");
          break;
        case prjqj.tjqqp:
          writer.WriteValue("Public");
          break;
        default:
          throw new ArgumentOutOfRangeException("value", "Argument value '{0}' is out of range of valid values.".uygol((object) value));
      }
    }

    /// <summary>
    /// String form of the same mapping, to be kept identical to Write so that both accept and
    /// reject the same values.
    /// </summary>
    public static string GetText(prjqj value)
    {
      switch (value)
      {
        case prjqj.oftaw:
          return "None";
        case prjqj.qlmem:
          return "Private";
        case prjqj.rrbka:
          return "Secret";
        case prjqj.tjqqp:
          return "Public";
        default:
          throw new ArgumentOutOfRangeException("value", "Argument value '{0}' is out of range of valid values.".uygol((object) value));
      }
    }
  }

  /// <summary>
  /// Maps three bhvzs members to IdOnly, Default and AllProperties.
  /// </summary>
  internal class BaseShapeSerializer
  {
    /// <summary>
    /// For example, bhvzs.dexyi writes AllProperties inside the element the caller has open.
    /// </summary>
    public static void Write(XmlWriter writer, bhvzs value)
    {
      switch (value)
      {
        case bhvzs.beqbu:
          writer.WriteValue("IdOnly");
          break;
        case bhvzs.jikfg:
          writer.WriteValue("Default");
          break;
        case bhvzs.dexyi:
          writer.WriteValue("AllProperties");
          break;
        default:
          throw new ArgumentOutOfRangeException("value", "Argument value '{0}' is out of range of valid values.".uygol((object) value));
      }
    }

    /// <summary>
    /// Returns the same tokens as Write for each bhvzs member and throws for anything else.
    /// </summary>
    public static string GetText(bhvzs value)
    {
      switch (value)
      {
        case bhvzs.beqbu:
          return "IdOnly";
        case bhvzs.jikfg:
          return "Default";
        case bhvzs.dexyi:
          return "AllProperties";
        default:
          throw new ArgumentOutOfRangeException("value", "Argument value '{0}' is out of range of valid values.".uygol((object) value));
      }
    }
  }

  /// <summary>
  /// Maps nine anztp members to action names, some prefixed with Always, such as AlwaysMove, and
  /// some plain, such as Move.
  /// </summary>
  internal class ConversationActionTypeSerializer
  {
    /// <summary>
    /// Each case writes one token and breaks. anztp.dfsez and anztp.qqppb are separate cases that
    /// give AlwaysMove and Move, so they must stay distinct.
    /// </summary>
    public static void Write(XmlWriter writer, anztp value)
    {
      switch (value)
      {
        case anztp.yybpn:
          writer.WriteValue("AlwaysCategorize");
          break;
        case anztp.nvvbm:
          writer.WriteValue("AlwaysDelete");
          break;
        case anztp.dfsez:
          writer.WriteValue("AlwaysMove");
          break;
        case anztp.uaoyk:
          writer.WriteValue("Delete");
          break;
        case anztp.qqppb:
          writer.WriteValue("Move");
          break;
        case anztp.ihzdt:
          writer.WriteValue("Copy");
          break;
        case anztp.zfgvz:
          writer.WriteValue("SetReadState");
          break;
        case anztp.hpzxd:
          writer.WriteValue("SetRetentionPolicy");
          break;
        case anztp.opxca:
          writer.WriteValue("Flag");
          break;
        default:
          throw new ArgumentOutOfRangeException("value", "Argument value '{0}' is out of range of valid values.".uygol((object) value));
      }
    }

    /// <summary>
    /// Returns the same nine-way table as a string. A member that is mapped only in Write would
    /// make this method throw for that member.
    /// </summary>
    public static string GetText(anztp value)
    {
      switch (value)
      {
        case anztp.yybpn:
          return "AlwaysCategorize";
        case anztp.nvvbm:
          return "AlwaysDelete";
        case anztp.dfsez:
          return "AlwaysMove";
        case anztp.uaoyk:
          return "Delete";
        case anztp.qqppb:
          return "Move";
        case anztp.ihzdt:
          return "Copy";
        case anztp.zfgvz:
          return "SetReadState";
        case anztp.hpzxd:
          return "SetRetentionPolicy";
        case anztp.opxca:
          return "Flag";
        default:
          // Any value not among the nine cases ends here, with the same exception Write raises.
          throw new ArgumentOutOfRangeException("value", "Argument value '{0}' is out of range of valid values.".uygol((object) value));
      }
    }
  }
}
