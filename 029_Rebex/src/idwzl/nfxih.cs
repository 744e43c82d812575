/*
 * Converts vgdns values to the TlsVersion and TlsProtocol enums through two fixed lookup tables.
 * coztx maps values with 0x7F in the upper byte to vgdns.xvntv unless bjusw.laqiu accepts the
 * value first.
 */
using System.Collections.Generic;

namespace idwzl {
   internal static class nfxih {
       private static readonly global::System.Collections.Generic.Dictionary<vgdns, Rebex.Net.TlsVersion> versions = new global::System.Collections.Generic.Dictionary<vgdns, Rebex.Net.TlsVersion> { { (vgdns)0, Rebex.Net.TlsVersion.None }, { (vgdns)0x300, Rebex.Net.TlsVersion.SSL30 }, { (vgdns)0x301, Rebex.Net.TlsVersion.TLS10 }, { (vgdns)0x302, Rebex.Net.TlsVersion.TLS11 }, { (vgdns)0x303, Rebex.Net.TlsVersion.TLS12 } };
       private static readonly global::System.Collections.Generic.Dictionary<vgdns, Rebex.Net.TlsProtocol> protocols = new global::System.Collections.Generic.Dictionary<vgdns, Rebex.Net.TlsProtocol> { { (vgdns)0, Rebex.Net.TlsProtocol.None }, { (vgdns)0x300, Rebex.Net.TlsProtocol.SSL30 }, { (vgdns)0x301, Rebex.Net.TlsProtocol.TLS10 }, { (vgdns)0x302, Rebex.Net.TlsProtocol.TLS11 }, { (vgdns)0x303, Rebex.Net.TlsProtocol.TLS12 } };

       public static Rebex.Net.TlsVersion cqbgk(this vgdns version) {
           // Only the keys 0 and 0x300 to 0x303 are present; any other value makes the dictionary
           // indexer throw KeyNotFoundException.
           return versions[version];
       }
       public static Rebex.Net.TlsProtocol kictu(this vgdns version) {
           return protocols[version];
       }
       public static vgdns coztx(this vgdns version) {
           if (bjusw.laqiu(version)) {
               return version;
           }
           ushort value = (ushort)version;
           // The mask tests bits 8 to 14: 0x7F1C gives 0x7F00 and maps to xvntv, while 0x0303
           // gives 0x0300 and is returned unchanged.
           if ((value & 0x7F00) != 0x7F00) {
               return version;
           }
           return vgdns.xvntv;
       }
  }
}
