/*
 * Builds and drives objects that open outgoing TCP connections, either directly or through one of
 * several subclass variants chosen from a zaxjw settings object. The static factories pick the
 * subclass from the settings' type value and copy the settings into the protected fields;
 * subclasses supply the three abstract endpoint methods. kgfwi and jzzzm create an rulgd socket,
 * apply buffer sizes and timeout, store it under the qiqma lock unless the instance is closed,
 * optionally bind it, then connect. bctcs and irzvc turn a host name into an IPEndPoint within the
 * sfnxp timeout. hnphg and eylcq detach the socket and set closed, after which any connect attempt
 * throws.
 */
namespace przdo;

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

internal abstract class ozejs
{
   /// <summary>
   /// Lock object guarding socket and closed, which close and connect may touch from different
   /// threads.
   /// </summary>
   protected readonly object qiqma;
   protected zivcn byqrr;
   protected string fplle;
   protected xwcxx jfnme;
   protected string qpldo;
   protected string ayjry;
   protected string tvipu;
   protected string xdllk;
   protected int kpwdi;
   protected afxpm rrtwm;
   protected System.Net.IPAddress ftxlh;
   protected System.Text.Encoding mmucd;
   protected int? amnpy;
   protected int? pydkm;
   private rulgd socket;
   /// <summary>
   /// Once set by hnphg or eylcq, nothing here clears it, so a closed instance can never connect
   /// again.
   /// </summary>
   private bool closed;
   protected int sfnxp;
   private lppqo logWriter;
   /// <summary>
   /// Shared by all instances; Interlocked.Increment in the constructor gives each instance a
   /// distinct instanceId for its log lines.
   /// </summary>
   private static int instanceCounter;
   private readonly int instanceId;
   public abstract System.Net.EndPoint vpjms(System.Net.EndPoint endPoint);

   public abstract System.Net.EndPoint ezcib(jowgp owner);

   public abstract System.Net.EndPoint flzes();

   /// <summary>
   /// Defaults that createInstance mostly overwrites; kpwdi stays -1 and the string fields stay
   /// null when the factory's type value is zero.
   /// </summary>
   protected ozejs ()
   {
      this.qiqma = new object();
      this.instanceId = Interlocked.Increment(ref instanceCounter);
      this.kpwdi = -1;
      this.rrtwm = afxpm.teule;
      this.mmucd = qhzro.vwasz;
      this.amnpy = 8192;
      this.pydkm = 8192;
   }

   /// <summary>
   /// Read without the lock, so it can be null before a connect or after hnphg or eylcq.
   /// </summary>
   protected rulgd qmgxe
   {
      get
      {
         return socket;
      }
   }

   /// <summary>
   /// The writer is copied to a local so the null check, the level test and the call all use the
   /// same writer even if the field changes.
   /// </summary>
   protected void sjinl (jvmqm level, string area, string message, byte[] data, int offset, int count)
   {
      lppqo writer = logWriter;
      if (writer != null && writer.sdkhx <= level)
      {
         writer.nwbrn(level, typeof(jowgp), instanceId, area, message, data, offset, count);
      }
   }

   /// <summary>
   /// The format is passed through only when args is non-empty; with no args the text is logged as
   /// is, braces and all.
   /// </summary>
   protected void xhlno (jvmqm level, string area, string format, params object[] args)
   {
      lppqo writer = logWriter;
      if (writer != null && writer.sdkhx <= level)
      {
         writer.lztxf(level, typeof(jowgp), instanceId, area, args != null && args.Length != 0 ? roihn.vqpak(format, args) : format);
      }
   }

   /// <summary>
   /// The socket is detached inside the lock but closed outside it; a second call finds null and
   /// closes nothing.
   /// </summary>
   public virtual void hnphg ()
   {
      object obj = qiqma;
      rulgd connection;
      lock (obj)
      {
         connection = socket;
         socket = null;
         closed = true;
      }
      if (connection != null)
      {
         connection.Close();
      }
   }

   /// <summary>
   /// Hands ownership of the socket to the caller and marks this instance closed, so it can no
   /// longer connect; throws if there is no socket, whether never connected or already taken.
   /// </summary>
   public rulgd eylcq ()
   {
      object obj = qiqma;
      rulgd connection;
      lock (obj)
      {
         connection = socket;
         socket = null;
         closed = true;
      }
      if (connection == null)
      {
         throw new InvalidOperationException(gp.he(25808));
      }
      return connection;
   }

   /// <summary>
   /// Unlike the connect methods, this does not check closed before storing.
   /// </summary>
   protected void dircj (rulgd connection)
   {
      lock (qiqma)
      {
         socket = connection;
      }
   }

   /// <summary>
   /// The socket is stored before Connect so that hnphg from another thread can close it while the
   /// connect is still pending.
   /// </summary>
   protected void kgfwi (System.Net.IPEndPoint endPoint)
   {
      rulgd connection = new rulgd();
      // Buffer sizes are applied only when both xrpcj flags are false; otherwise the rulgd
      // defaults stand.
      if (!xrpcj.zzkvt && !xrpcj.wmjue)
      {
         if (pydkm.HasValue)
         {
            connection.awytb = pydkm.Value;
         }
         if (amnpy.HasValue)
         {
            connection.lrhmj = amnpy.Value;
         }
      }
      connection.Timeout = sfnxp;
      connection.ebanb = true;
      lock (qiqma)
      {
         if (closed)
         {
            throw new vmzeg(gp.he(25607), vtntq.akrhc);
         }
         socket = connection;
      }
      // A non-default rrtwm value does the binding itself, using ftxlh or the any-address of the
      // target's family; otherwise the socket is bound only when a local address is set, with port
      // 0 so any free local port is taken.
      if (rrtwm != afxpm.teule)
      {
         connection.ccsoz(endPoint.AddressFamily);
         rrtwm.scvrr(connection.rixym, ftxlh ?? AnyAddress(endPoint.AddressFamily));
      }
      else if (ftxlh != null)
      {
         connection.ccsoz(endPoint.AddressFamily);
         connection.rixym.Bind(new IPEndPoint(ftxlh, 0));
      }
      // The last two format arguments are filled only for IPv6 targets and are empty strings for
      // IPv4.
      bool isIPv6 = endPoint.AddressFamily == AddressFamily.InterNetworkV6;
      // The message chosen depends only on whether jfnme is zero.
      string format = (jfnme == 0) ? gp.he(25665) : gp.he(25711);
      xhlno(jvmqm.bcpeb, gp.he(26041), format, zaxjw.bqkfl(jfnme), endPoint.Address, endPoint.Port, isIPv6 ? gp.he(24886) : "", isIPv6 ? gp.he(24880) : "");
      connection.Connect(endPoint);
      xhlno(jvmqm.bcpeb, gp.he(26041), gp.he(26039));
   }

   /// <summary>
   /// Same steps as kgfwi, except that the connect itself is awaited through twwwh.
   /// </summary>
   protected async Task jzzzm (System.Net.IPEndPoint endPoint)
   {
      rulgd connection = new rulgd();
      if (!xrpcj.zzkvt && !xrpcj.wmjue)
      {
         if (pydkm.HasValue)
         {
            connection.awytb = pydkm.Value;
         }
         if (amnpy.HasValue)
         {
            connection.lrhmj = amnpy.Value;
         }
      }
      connection.Timeout = sfnxp;
      connection.ebanb = true;
      lock (qiqma)
      {
         if (closed)
         {
            throw new vmzeg(gp.he(25607), vtntq.akrhc);
         }
         socket = connection;
      }
      if (rrtwm != afxpm.teule)
      {
         connection.ccsoz(endPoint.AddressFamily);
         rrtwm.scvrr(connection.rixym, ftxlh ?? AnyAddress(endPoint.AddressFamily));
      }
      else if (ftxlh != null)
      {
         connection.ccsoz(endPoint.AddressFamily);
         connection.rixym.Bind(new IPEndPoint(ftxlh, 0));
      }
      bool usesIPv6 = endPoint.AddressFamily == AddressFamily.InterNetworkV6;
      string message = (jfnme == 0) ? gp.he(25665) : gp.he(25711);
      xhlno(jvmqm.bcpeb, gp.he(26041), message, zaxjw.bqkfl(jfnme), endPoint.Address, endPoint.Port, usesIPv6 ? gp.he(24886) : "", usesIPv6 ? gp.he(24880) : "");
      await connection.twwwh(endPoint).ConfigureAwait(false);
      xhlno(jvmqm.bcpeb, gp.he(26041), gp.he(26039));
   }

   /// <summary>
   /// Used when rrtwm binds but no local address ftxlh is set.
   /// </summary>
   private static IPAddress AnyAddress (AddressFamily f) =>
      f == AddressFamily.InterNetworkV6 ? IPAddress.IPv6Any : IPAddress.Any;

   /// <summary>
   /// Send may accept fewer bytes than asked, so the loop advances offset by each result; with 10
   /// bytes and sends of 6 then 4, offset goes 0 to 6 to 10 and remaining 10 to 4 to 0. The whole
   /// buffer is logged once before sending.
   /// </summary>
   protected void sshth (byte[] data)
   {
      sjinl(jvmqm.qyojh, gp.he(26041), gp.he(26015), data, 0, data.Length);
      int offset = 0;
      int sent;
      for (int remaining = data.Length; remaining > 0; remaining -= sent)
      {
         sent = qmgxe.Send(data, offset, remaining, SocketFlags.None);
         offset += sent;
      }
   }

   /// <summary>
   /// Splits the endpoint with trcel, then resolves the host with bctcs.
   /// </summary>
   protected System.Net.IPEndPoint kjser (DnsEndPoint endPoint, vtntq errorKind)
   {
      string host;
      int port;
      trcel(endPoint, out host, out port);
      return bctcs(host, port, errorKind);
   }

   /// <summary>
   /// A host that rbaxv.lvwon turns straight into an endpoint skips DNS. Otherwise sfnxp &lt;= 0
   /// waits without limit, while a positive sfnxp bounds the wait in milliseconds. A timeout and a
   /// SocketException both become vmzeg carrying the caller's errorKind.
   /// </summary>
   protected System.Net.IPEndPoint bctcs (string host, int port, vtntq errorKind)
   {
      System.Net.IPEndPoint iPEndPoint = rbaxv.lvwon(host, port);
      if (iPEndPoint != null)
      {
         return iPEndPoint;
      }
      xhlno(jvmqm.bcpeb, gp.he(26041), gp.he(26093), host);
      try
      {
         System.Net.IPHostEntry response;
         if (sfnxp <= 0)
         {
            response = rbaxv.uhtbc(host);
         }
         else
         {
            IAsyncResult asyncResult = rbaxv.ibcia(host, null);
            if (!asyncResult.AsyncWaitHandle.WaitOne(sfnxp, exitContext: false))
            {
               throw new vmzeg(gp.he(26110), errorKind);
            }
            response = rbaxv.qqbnl(asyncResult);
         }
         return rbaxv.jztkz(response, port);
      }
      catch (SocketException ex)
      {
         throw new vmzeg(gp.he(26074), errorKind, ex);
      }
   }

   /// <summary>
   /// Async form of bctcs: a TimeoutException from the bounded wait and a SocketException map to
   /// the same two vmzeg errors.
   /// </summary>
   protected async Task<System.Net.IPEndPoint> irzvc (string host, int port, vtntq errorKind)
   {
      System.Net.IPEndPoint literalEndPoint = rbaxv.lvwon(host, port);
      if (literalEndPoint != null)
      {
         return literalEndPoint;
      }
      xhlno(jvmqm.bcpeb, gp.he(26041), gp.he(26093), host);
      try
      {
         IPHostEntry entry = await bakru.looak(
            rlpyr.xtccr<IPHostEntry>(callback => rbaxv.ibcia(host, callback), result => rbaxv.qqbnl(result)),
            sfnxp).ConfigureAwait(false);
         return rbaxv.jztkz(entry, port);
      }
      catch (TimeoutException)
      {
         throw new vmzeg(gp.he(26110), errorKind);
      }
      catch (SocketException ex)
      {
         throw new vmzeg(gp.he(26074), errorKind, ex);
      }
   }

   /// <summary>
   /// Writes 4 bytes for IPv4 or 16 for IPv6 starting at offset; the buffer must have that room or
   /// CopyTo throws.
   /// </summary>
   protected static void oszaq (System.Net.IPAddress address, byte[] buffer, int offset)
   {
      address.GetAddressBytes().CopyTo(buffer, offset);
   }

   /// <summary>
   /// Only IPEndPoint and DnsEndPoint are accepted; any other type, and null, falls through to the
   /// vmzeg with vtntq.lbtat.
   /// </summary>
   protected static void trcel (System.Net.EndPoint endPoint, out string host, out int port)
   {
      System.Net.IPEndPoint iPEndPoint = endPoint as IPEndPoint;
      if (iPEndPoint != null)
      {
         host = iPEndPoint.Address.ToString();
         port = iPEndPoint.Port;
      }
      else
      {
         if (!(endPoint is DnsEndPoint dnsEndPoint))
         {
            throw new vmzeg(gp.he(25918), vtntq.lbtat);
         }
         host = dnsEndPoint.Host;
         port = dnsEndPoint.Port;
      }
   }

   /// <summary>
   /// For a DnsEndPoint, address comes only from rbaxv.lvwon and is null when that returns null; no
   /// DNS lookup is made.
   /// </summary>
   protected static void ivhmm (System.Net.EndPoint endPoint, out System.Net.IPAddress address, out string host, out int port)
   {
      System.Net.IPEndPoint iPEndPoint = endPoint as IPEndPoint;
      if (iPEndPoint != null)
      {
         address = iPEndPoint.Address;
         host = address.ToString();
         port = iPEndPoint.Port;
      }
      else
      {
         if (!(endPoint is DnsEndPoint dnsEndPoint))
         {
            throw new vmzeg(gp.he(25918), vtntq.lbtat);
         }
         host = dnsEndPoint.Host;
         port = dnsEndPoint.Port;
         iPEndPoint = rbaxv.lvwon(host, port);
      }
      address = iPEndPoint?.Address;
   }

   /// <summary>
   /// Never bypasses: the type from the settings is used as is.
   /// </summary>
   public static ozejs fntju (zaxjw settings, int timeout)
   {
      return createInstance(settings, timeout, false);
   }

   /// <summary>
   /// When the settings report that this host and port bypass the proxy, a direct draterior is
   /// built regardless of the configured proxy type.
   /// </summary>
   public static ozejs hrrnz (zaxjw settings, int timeout, System.Net.EndPoint endPoint)
   {
      // Throws from trcel for endpoints that are neither IPEndPoint nor DnsEndPoint, before the
      // settings are consulted.
      trcel(endPoint, out var host, out var port);
      bool bypassProxy = settings.kegmb(host, port);
      return createInstance(settings, timeout, bypassProxy);
   }

   private static ozejs createInstance (zaxjw settings, int timeout, bool bypassProxy)
   {
      xwcxx proxyType = settings.aekjp;
      string text = settings.jxiha;
      if (bypassProxy)
      {
         // Bypass overrides whatever type the settings hold.
         proxyType = xwcxx.nwbda;
      }
      // Any non-zero type needs jxiha; null and blank text give different messages, both with
      // vtntq.fpfpn.
      if (proxyType != 0)
      {
         if (text == null)
         {
            throw new vmzeg(gp.he(25860), vtntq.fpfpn);
         }
         if (text.Trim().Length == 0)
         {
            throw new vmzeg(gp.he(31925), vtntq.fpfpn);
         }
      }
      ozejs instance;
      switch (proxyType)
      {
         case xwcxx.nwbda:
            instance = new jyopd();
            break;
         case xwcxx.flnwq:
            instance = new xzitc(false);
            break;
         case xwcxx.emrxg:
            instance = new xzitc(true);
            break;
         case xwcxx.xtduj:
            instance = new inodm();
            break;
         case xwcxx.rqrjj:
            instance = new aqkqv();
            break;
         default:
            // Reached for any type value other than the five handled cases.
            throw new InvalidOperationException(gp.he(25965));
      }
      // Copied for every type, including the bypass case.
      instance.rrtwm = settings.zgahc;
      instance.ftxlh = settings.gnzth;
      instance.sfnxp = timeout;
      instance.mmucd = settings.rgtmg;
      instance.logWriter = settings.hyegr;
      instance.jfnme = proxyType;
      instance.pydkm = settings.rjnxg;
      instance.amnpy = settings.bofev;
      // Fields used only for a non-zero type; null strings are stored as "" so later reads of
      // qpldo, ayjry and tvipu never see null.
      if (proxyType != 0)
      {
         instance.byqrr = settings.uqxkl;
         instance.fplle = settings.gnkvj;
         instance.xdllk = text;
         instance.kpwdi = settings.pzadz;
         string text2 = settings.rlfyy;
         string text3 = settings.dbgst;
         string text4 = settings.bpyfd;
         if (text2 != null)
         {
            instance.qpldo = text2;
         }
         else
         {
            instance.qpldo = "";
         }
         if (text3 != null)
         {
            instance.ayjry = text3;
         }
         else
         {
            instance.ayjry = "";
         }
         if (text4 != null)
         {
            instance.tvipu = text4;
         }
         else
         {
            instance.tvipu = "";
         }
      }
      return instance;
   }
}
