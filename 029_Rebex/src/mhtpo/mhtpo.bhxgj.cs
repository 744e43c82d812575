/*
 * Holds a proxy configuration and answers IWebProxy queries by wrapping a System.Net.WebProxy.
 * Each bypass check first rebuilds that WebProxy's Address from the current kind, host and port.
 * The credential is kept twice: as a NetworkCredential object and as three separate strings, and
 * every credential setter updates both. Settings are persisted by name through the srcrl held in
 * cjopj: dywfq writes them and jcnou reads them back, recreating the WebProxy and the credential.
 * After binary deserialization, OnDeserialization swaps in a new srcrl and rebuilds the credential
 * from the stored strings.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.Text;

namespace mhtpo
{
[Serializable]
public class bhxgj: cdpsv, IWebProxy, zzcco, IDeserializationCallback
{
   /// <summary>
   /// The constructor creates this srcrl bound to this instance. OnDeserialization replaces it with
   /// the result of fbkoq, and zzcco.dxfgk exposes it.
   /// </summary>
   private srcrl cjopj; 
   /// <summary>
   /// The setters keep this object in step with userName, domain and password, which are the values
   /// that dywfq writes.
   /// </summary>
   [NonSerialized]
   private NetworkCredential networkCredential;
   [NonSerialized]
   private string userName; 
   [NonSerialized]
   private string domain; 
   [NonSerialized]
   private string password;
   [NonSerialized]
   private yescn type;
   [NonSerialized]
   private htpne authentication;
   [NonSerialized]
   private string hostName; 
   [NonSerialized]
   private int portNumber; 
   [NonSerialized]
   private hiyjv resolver; 
   [NonSerialized]
   private WebProxy webProxy; 
   [NonSerialized]
   private int timeout;
   [NonSerialized]
   private Encoding encoding; 
   [NonSerialized]
   private ctgja settings; 
   [NonSerialized]
   private int? receiveBufferSize; 
   [NonSerialized]
   private int? sendBufferSize; 
   private string mdmpl; 
   /// <summary>
   /// Explicit cdpsv member that returns a new isgrb built around this instance.
   /// </summary>
   kqmlr cdpsv.eoydr()
   {
      return new isgrb(this);
   }
   public override string ToString()
   {
      // With kind ocjge there is no host or port worth showing, so a fixed text is returned on its
      // own.
      if (this.type == yescn.ocjge)
      {
         return et.fi(16808);
      }
      string text = jmejp(this.type);
      return ecorg.mxocm(et.fi(16821), new object[3]
      {
         text,
         this.hostName,
         this.portNumber
      });
   }

   internal static string jmejp(yescn p0)
   {
      // Any value outside the five named cases, such as an integer cast to yescn, falls to the
      // default text instead of throwing.
      switch (p0)
      {
         case yescn.ocjge:
            return et.fi(16808);
         case yescn.znjap:
            return et.fi(16825);
         case yescn.sqirk:
            return et.fi(16846);
         case yescn.szqcn:
            return et.fi(16853);
         case yescn.sipdc:
            return et.fi(16861);
         default:
            return et.fi(16868);
      }
   }

   /// <summary>
   /// Copies through the public setters, so the copy goes through the same validation and clamping
   /// as the original. The copy gets its own credential object with the same parts.
   /// </summary>
   public virtual bhxgj vmhus()
   {
      // nsltl is virtual, so a subclass gets a copy of its own type. dxljh is assigned after
      // hspbx, so the source's port wins over any port parsed from the host string.
      bhxgj obj = nsltl();
      obj.hspbx = hspbx;
      obj.dxljh = dxljh;
      obj.psevp = psevp;
      obj.Credentials = (networkCredential == null) ? null : new NetworkCredential(
         networkCredential.UserName, networkCredential.Password, networkCredential.Domain);
      obj.slyio = slyio;
      obj.oytjj = oytjj;
      obj.dketz = dketz;
      obj.lavcf = lavcf;
      obj.gzmkz = gzmkz;
      obj.jonvk = jonvk;
      obj.mgprg = mgprg;
      obj.rtlwy = rtlwy;
      obj.cudew = cudew;
      obj.jzgri = jzgri;
      return obj;
   }

   /// <summary>
   /// Factory hook for vmhus. A subclass overrides it to return its own type.
   /// </summary>
   protected virtual bhxgj nsltl()
   {
      return new bhxgj();
   }

   public string hspbx
   {
      get
      {
         return hostName;
      }
      set
      {
         // A host containing the same separator that fttwt puts between scheme and host is treated
         // as a full URI. Host and port are both taken from it.
         if (value != null && value.IndexOf(et.fi(16876), StringComparison.Ordinal) >= 0)
         {
            // Only absolute URIs with the scheme that yiqqj uses for kind znjap are accepted. The
            // proxy kind itself is left unchanged.
            if (!Uri.TryCreate(value, UriKind.Absolute, out Uri result) || result.Scheme != et.fi(16694))
            {
               throw new ArgumentException(et.fi(23749), et.fi(19145));
            }
            hostName = result.Host;
            portNumber = result.Port;
            return;
         }
         // A plain value is stored as given, including null, and the port is not touched.
         hostName = value;
      }
   }

   public int dxljh
   {
      get
      {
         return portNumber;
      }
      set
      {
         // Accepts 1 to 65535, so 0 and 65536 both throw. The default constructor uses 1080.
         if (value < 1 || value > 65535)
         {
            throw new ArgumentOutOfRangeException(et.fi(19145));
         }
         portNumber = value;
      }
   }

   public yescn jonvk
   {
      get
      {
         return type;
      }
      set
      {
         // Enum.IsDefined rejects integers cast to yescn that match no named member.
         if (!Enum.IsDefined(typeof(yescn), (object)value))
         {
            throw new ArgumentOutOfRangeException(et.fi(19145));
         }
         type = value;
      }
   }

   public htpne slyio
   {
      get
      {
         return authentication;
      }
      set
      {
         if (!Enum.IsDefined(typeof(htpne), (object)value))
         {
            throw new ArgumentOutOfRangeException(et.fi(19145));
         }
         authentication = value;
      }
   }

   public string oytjj
   {
      get
      {
         return mdmpl;
      }
      set
      {
         mdmpl = value;
      }
   }

   public ICredentials Credentials
   {
      get
      {
         return networkCredential;
      }
      set
      {
         // Null clears the object and all three mirror strings together.
         if (value == null)
         {
            networkCredential = null;
            userName = (password = (domain = null));
            return;
         }
         // Only NetworkCredential is accepted, because its parts must be copied out. Later edits
         // made by the caller to that same object are not copied into the mirror strings.
         if (!(value is NetworkCredential))
         {
            throw new NotSupportedException(et.fi(16872));
         }
         networkCredential = (NetworkCredential)value;
         userName = networkCredential.UserName;
         domain = networkCredential.Domain;
         password = networkCredential.Password;
      }
   }

   public string pepus
   {
      get
      {
         return userName;
      }
      set
      {
         // A credential object is created on demand. If Credentials was set earlier, this writes
         // into the caller's own NetworkCredential instance.
         if (networkCredential == null)
         {
            networkCredential = new NetworkCredential();
         }
         networkCredential.UserName = value;
         userName = value;
      }
   }

   public string yeuuy
   {
      get
      {
         return password;
      }
      set
      {
         if (networkCredential == null)
         {
            networkCredential = new NetworkCredential();
         }
         networkCredential.Password = value;
         password = value;
      }
   }

   public string qzdex
   {
      get
      {
         return domain;
      }
      set
      {
         if (networkCredential == null)
         {
            networkCredential = new NetworkCredential();
         }
         networkCredential.Domain = value;
         domain = value;
      }
   }

   public hiyjv lavcf
   {
      get
      {
         return resolver;
      }
      set
      {
         // Null resets to hiyjv.jlfpe, so this setter never stores null.
         if (value != null)
         {
            resolver = value;
            return;
         }
         resolver = hiyjv.jlfpe;
      }
   }

   public ctgja gzmkz
   {
      get
      {
         return settings;
      }
      set
      {
         settings = value;
      }
   }

   public int? cudew
   {
      get
      {
         return receiveBufferSize;
      }
      set
      {
         // Null, zero or negative values clear the setting, and positive values below 1024 are
         // raised to 1024. Example: 500 becomes 1024, 65536 stays, and -5 becomes null.
         receiveBufferSize = ((value.GetValueOrDefault() > 0) ? new int?(Math.Max(1024, value.Value)) : null);
      }
   }

   public int? jzgri
   {
      get
      {
         return sendBufferSize;
      }
      set
      {
         // Same clamping as cudew. Initialize relies on it when it sets 131072, which passes
         // through unchanged.
         sendBufferSize = ((value.GetValueOrDefault() > 0) ? new int?(Math.Max(1024, value.Value)) : null);
      }
   }

   protected virtual Uri yiqqj()
   {
      // Each proxy kind maps to its own scheme. Kind ocjge, and any unnamed value, returns null,
      // which IsBypassed treats as bypassing every destination.
      switch (type)
      {
         case yescn.sqirk:
            return fttwt(hostName, portNumber, et.fi(17933));
         case yescn.szqcn:
            return fttwt(hostName, portNumber, et.fi(17940));
         case yescn.sipdc:
            return fttwt(hostName, portNumber, et.fi(17948));
         case yescn.znjap:
            return fttwt(hostName, portNumber, et.fi(16694));
         default:
            return null;
      }
   }

   protected Uri fttwt(string p0, int p1, string p2)
   {
      // Resolves the host through gghlj.ywkzo. An unresolved host or an IPv4 address uses the
      // plain separators. Any other address family uses a second pair of separators around the
      // host.
      IPEndPoint iPEndPoint = gghlj.ywkzo(p0, p1);
      if (iPEndPoint == null || iPEndPoint.AddressFamily == AddressFamily.InterNetwork)
      {
         return new Uri(p2 + et.fi(16876) + p0 + et.fi(22240) + p1);
      }
      return new Uri(p2 + et.fi(17947) + p0 + et.fi(17952) + p1);
   }

   private void UpdateProxyAddress()
   {
      // Recomputed on every IsBypassed call, so property changes take effect without an explicit
      // refresh. The cost is a host resolution on each check.
      webProxy.Address = yiqqj();
   }

   public Uri GetProxy(Uri destination)
   {
      if (destination == null)
      {
         throw new ArgumentNullException(et.fi(17955));
      }
      // Following the IWebProxy contract, a bypassed destination is returned unchanged. The
      // Address read below was refreshed by IsBypassed.
      if (IsBypassed(destination))
      {
         return destination;
      }
      return webProxy.Address;
   }

   public bool IsBypassed(Uri host)
   {
      if (host == null)
      {
         throw new ArgumentNullException(et.fi(23672));
      }
      UpdateProxyAddress();
      if (webProxy.Address == null)
      {
         return true;
      }
      // When both proxy and host are loopback, only BypassProxyOnLocal decides, and the bypass
      // list is not consulted.
      if (webProxy.Address.IsLoopback && host.IsLoopback)
      {
         return webProxy.BypassProxyOnLocal;
      }
      return webProxy.IsBypassed(host);
   }

   public virtual bool ocqed(string p0, int p1)
   {
      // Builds a URI for the given host and port with a fixed scheme, so an endpoint can be
      // checked against the same bypass rules as a full URI.
      Uri host = fttwt(p0, p1, et.fi(17975));
      return IsBypassed(host);
   }

   public bool psevp
   {
      get
      {
         return webProxy.BypassProxyOnLocal;
      }
      set
      {
         webProxy.BypassProxyOnLocal = value;
      }
   }

   public ArrayList daqxp
   {
      get
      {
         return webProxy.BypassArrayList;
      }
   }

   public string[] rtlwy
   {
      get
      {
         return webProxy.BypassList;
      }
      set
      {
         // Null is rejected here. An empty array is accepted.
         if (value == null)
         {
            throw new ArgumentNullException(et.fi(19145));
         }
         webProxy.BypassList = value;
      }
   }

   public Encoding dketz
   {
      get
      {
         return encoding;
      }
      set
      {
         encoding = value;
      }
   }

   public int mgprg
   {
      get
      {
         return timeout;
      }
      set
      {
         // Values below -1 throw, and -1 or 0 become -1. Values from 1 to 999 are raised to 1000.
         // Example: 250 becomes 1000 and 5000 stays. No constructor sets this, so it reads 0 until
         // assigned.
         if (value < -1)
         {
            throw wrrkw.whacw(et.fi(19145), value, et.fi(17980));
         }
         if (value < 1)
         {
            value = -1;
         }
         else if (value < 1000)
         {
            value = 1000;
         }
         timeout = value;
      }
   }

   /// <summary>
   /// Starts with kind ocjge, no host and port 1080, so GetProxy bypasses every destination until a
   /// kind and host are set.
   /// </summary>
   public bhxgj()
       : this(yescn.ocjge, null, 1080)
   {
   }

   public bhxgj(yescn proxyType, string host, int port)
       : this(proxyType, htpne.uqjuk, host, port, null)
   {
   }

   [EditorBrowsable(EditorBrowsableState.Never)]
   [Browsable(false)]
   [Obsolete("This constructor has been deprecated. Please use Proxy() constructor and set the properties instead.", false)]
   public bhxgj(yescn proxyType, string host, int port, string username)
       : this(proxyType, htpne.uqjuk, host, port, new NetworkCredential(username, ""))
   {
   }

   [Browsable(false)]
   [EditorBrowsable(EditorBrowsableState.Never)]
   [Obsolete("This constructor has been deprecated. Please use Proxy() constructor and set the properties instead.", false)]
   public bhxgj(yescn proxyType, htpne authenticationMethod, string host, int port, NetworkCredential credentials)
       : this(proxyType, authenticationMethod, host, port, false, credentials)
   {
   }

   [EditorBrowsable(EditorBrowsableState.Never)]
   [Browsable(false)]
   [Obsolete("This constructor has been deprecated. Please use Proxy() constructor and set the properties instead.", false)]
   public bhxgj(yescn proxyType, htpne authenticationMethod, string host, int port, bool bypassOnLocal, NetworkCredential credentials)
   {
      cjopj = new srcrl(this);
      // Initialize must run before the setters, because psevp and rtlwy dereference webProxy.
      // hspbx runs before dxljh, so an explicit port overrides one parsed from a URI host.
      Initialize();
      jonvk = proxyType;
      slyio = authenticationMethod;
      hspbx = host;
      dxljh = port;
      psevp = bypassOnLocal;
      Credentials = credentials;
   }

   [Browsable(false)]
   [EditorBrowsable(EditorBrowsableState.Never)]
   [Obsolete("This constructor has been deprecated. Please use Proxy() constructor and set the properties instead.", false)]
   public bhxgj(yescn proxyType, htpne authenticationMethod, string host, int port, bool bypassOnLocal, string[] bypassList, NetworkCredential credentials)
       : this(proxyType, authenticationMethod, host, port, bypassOnLocal, credentials)
   {
      // Applied after the chained constructor has created webProxy. A null list throws here.
      rtlwy = bypassList;
   }

   private void Initialize()
   {
      lavcf = hiyjv.jlfpe;
      webProxy = new WebProxy();
      // Sets the default encoding through the setter, which stores it as given.
      dketz = bfjwh.qdtru;
      OperatingSystem oSVersion = Environment.OSVersion;
      if (oSVersion.Platform != PlatformID.Win32NT)
      {
         return;
      }
      // Matches only Windows NT versions 6.2 and later within major version 6. Other versions keep
      // the send buffer unset.
      if (oSVersion.Version.Major == 6 & (oSVersion.Version.Minor >= 2))
      {
         jzgri = 131072;
      }
   }

   void IDeserializationCallback.OnDeserialization(object p0)
   {
      // networkCredential is not serialized, so it is rebuilt from the three strings. After this
      // it is never null, even when all three strings are null.
      cjopj = cjopj.fbkoq(this);
      networkCredential = new NetworkCredential(userName, password, domain);
   }

   srcrl zzcco.dxfgk
   {
      get
      {
         return cjopj;
      }
   }

   void zzcco.yroxp(srcrl p0)
   {
      // The interface hook forwards to a virtual method so subclasses can add their own values.
      dywfq(p0);
   }

   void zzcco.zjwhb(srcrl p0)
   {
      jcnou(p0);
   }

   /// <summary>
   /// Each value is written under its own key, and the credential is written only as its three
   /// parts. Bypass settings are read from webProxy because they live there.
   /// </summary>
   [EditorBrowsable(EditorBrowsableState.Never)]
   [Browsable(false)]
   internal virtual void dywfq(srcrl p0)
   {
      p0.nzhic(et.fi(18021), userName);
      p0.nzhic(et.fi(18030), domain);
      p0.nzhic(et.fi(16774), password);
      p0.nzhic(et.fi(18037), type);
      p0.nzhic(et.fi(18034), authentication);
      p0.nzhic(et.fi(23672), hostName);
      p0.nzhic(et.fi(23685), portNumber);
      p0.nzhic(et.fi(18041), resolver);
      p0.nzhic(et.fi(18055), timeout);
      p0.nzhic(et.fi(18064), encoding);
      p0.nzhic(et.fi(18073), settings);
      p0.nzhic(et.fi(18083), receiveBufferSize);
      p0.nzhic(et.fi(18098), sendBufferSize);
      p0.nzhic(et.fi(18124), webProxy.BypassProxyOnLocal);
      p0.nzhic(et.fi(18143), webProxy.BypassList);
   }

   /// <summary>
   /// The keys must match those used in dywfq. Values are assigned straight to the fields, so they
   /// skip the setters' validation and clamping.
   /// </summary>
   [EditorBrowsable(EditorBrowsableState.Never)]
   [Browsable(false)]
   internal virtual void jcnou(srcrl p0)
   {
      userName = p0.saswc<string>(et.fi(18021));
      domain = p0.saswc<string>(et.fi(18030));
      password = p0.saswc<string>(et.fi(16774));
      type = p0.saswc<yescn>(et.fi(18037));
      authentication = p0.saswc<htpne>(et.fi(18034));
      hostName = p0.saswc<string>(et.fi(23672));
      portNumber = p0.saswc<int>(et.fi(23685));
      resolver = p0.saswc<hiyjv>(et.fi(18041));
      timeout = p0.saswc<int>(et.fi(18055));
      encoding = p0.saswc<Encoding>(et.fi(18064));
      settings = p0.saswc<ctgja>(et.fi(18073));
      receiveBufferSize = p0.saswc<int?>(et.fi(18083));
      sendBufferSize = p0.saswc<int?>(et.fi(18098));
      // A fresh WebProxy must exist before the bypass values are applied to it.
      webProxy = new WebProxy();
      webProxy.BypassProxyOnLocal = p0.saswc<bool>(et.fi(18124));
      webProxy.BypassList = p0.saswc<string[]>(et.fi(18143));
      networkCredential = new NetworkCredential
      {
         UserName = userName,
         Password = password,
         Domain = domain
      };
      // Runs last so the proxy Address matches the restored kind, host and port. This resolves the
      // host.
      UpdateProxyAddress();
   }
}
}
