/*
 * Renders TLS 1.3 handshake messages and their extensions as indented text through nbllp. Each
 * renderer opens a block with oeadh, writes its fields and closes with rypfb, returning the same
 * writer. Extension lists go through tsdzi, which calls vkfdd for each entry. vkfdd picks a
 * specialised renderer by extension type; otherwise, or after a failure, it writes the extension
 * as one raw line.
 */
using System;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;

namespace idwzl {
   internal static class sgwau {
       public static nbllp joddw(this gfoqx message, nbllp writer) {
           // The block name is appended at the writer's current position, because oeadh writes no
           // indent of its own.
           writer.oeadh(message.pmzww());
           writer.ogxta("legacy_version", bjusw.ravod(message.bnipr));
           // nfkuv renders only byte[n], so the random value and session id appear as their
           // lengths, not their bytes.
           writer.lfyds("random", message.pxumt, nbllp.slcci.nfkuv);
           writer.lfyds("legacy_session_id", message.beuie, nbllp.slcci.nfkuv);
           // Cipher suites are kept as raw ushort values and named through FormatCipherSuite after
           // casting to StandardCipherSuite.
           writer.igjpg<ushort>("cipher_suites", message.ofoqr, FormatCipherSuite);
           writer.igjpg<byte>("legacy_compression_methods", message.yzmtt, FormatCompressionMethod);
           // The lambda captures writer, so each extension renders into the same builder at the
           // indent tsdzi has set.
           writer.tsdzi<alioc>("extensions", message.hlyrm, extension => vkfdd(extension, writer));
           return writer.rypfb();
       }
       public static nbllp thlar(this mhvlq message, nbllp writer) {
           writer.oeadh(message.pmzww());
           writer.ogxta("legacy_version", bjusw.ravod(message.zfeso));
           writer.lfyds("random", message.cogaj, nbllp.slcci.nfkuv);
           writer.lfyds("legacy_session_id_echo", message.ipbnm, nbllp.slcci.nfkuv);
           // The single chosen suite is cast the same way as the client's list, so both are named
           // alike.
           writer.ogxta("cipher_suite", bjusw.hscgr((Rebex.Net.Tls13.StandardCipherSuite)message.wbjkb));
           writer.ogxta("legacy_compression_method", bjusw.egbfv((pxati)message.hydcb));
           writer.tsdzi<alioc>("extensions", message.hlyrm, extension => vkfdd(extension, writer));
           return writer.rypfb();
       }
       public static nbllp kvdly(this fvknb message, nbllp writer) {
           writer.oeadh(message.pmzww());
           writer.lfyds("certificate_request_context", message.vjtwp, nbllp.slcci.nfkuv);
           // Certificate entries nest one level deeper, and each entry's own extensions nest again
           // through glqgt.
           writer.tsdzi<dqxzw>("certificate_list", message.coukm, entry => glqgt(entry, writer));
           return writer.rypfb();
       }
       public static nbllp glqgt(this dqxzw entry, nbllp writer) {
           writer.oeadh("CertificateEntry");
           writer.ogxta("certificate_type", bjusw.blgcr(entry.glcth));
           writer.lfyds("ASN1_subjectPublicKeyInfo", entry.kescg, nbllp.slcci.nfkuv);
           writer.lfyds("cert_data", entry.zxwac, nbllp.slcci.nfkuv);
           writer.tsdzi<alioc>("extensions", entry.hlyrm, extension => vkfdd(extension, writer));
           return writer.rypfb();
       }
       public static nbllp gyhpq(this vjncd message, nbllp writer) {
           writer.oeadh(message.pmzww());
           writer.tsdzi<alioc>("extensions", message.hlyrm, extension => vkfdd(extension, writer));
           return writer.rypfb();
       }
       public static nbllp alkfh(this uwdws message, nbllp writer) {
           writer.oeadh(message.pmzww());
           writer.lfyds("certificate_request_context", message.zitzh, nbllp.slcci.nfkuv);
           writer.tsdzi<alioc>("extensions", message.hlyrm, extension => vkfdd(extension, writer));
           return writer.rypfb();
       }
       public static nbllp wrtwl(this msbxb message, nbllp writer) {
           writer.oeadh(message.pmzww());
           // The scheme is named through bjusw.eresl, while the signature shows only its length.
           writer.ogxta("algorithm", bjusw.eresl(message.diife));
           writer.lfyds("signature", message.itipc, nbllp.slcci.nfkuv);
           return writer.rypfb();
       }
       public static nbllp yjtzo(this vuuew message, nbllp writer) {
           writer.oeadh(message.pmzww());
          writer.lfyds("verify_data", message.cndzr, nbllp.slcci.nfkuv);
          return writer.rypfb();
      }
      public static nbllp nwlrg(this uulod message, nbllp writer) {
          writer.oeadh(message.pmzww());
          writer.ogxta("request_update", bjusw.tqnlw(message.dlgar));
          return writer.rypfb();
      }
      public static nbllp aqlmv(this nhthe message, nbllp writer) {
          writer.oeadh(message.pmzww());
          writer.ogxta("ticket_lifetime", message.qfglp);
          writer.ogxta("ticket_age_add", message.iwslg);
          writer.lfyds("ticket_nonce", message.okohg, nbllp.slcci.nfkuv);
          writer.lfyds("ticket", message.vmnxl, nbllp.slcci.nfkuv);
          writer.tsdzi<alioc>("extensions", message.hlyrm, extension => vkfdd(extension, writer));
          return writer.rypfb();
      }
      public static nbllp vkfdd(this alioc extension, nbllp writer) {
          try {
              // The type code selects the renderer, and ippqf<T> is called with the class that
              // matches that code.
              switch (extension.ibnxd) {
              // One type code covers three shapes, told apart by the object's runtime type; if
              // none matches, the switch breaks out to the raw output below.
              case hknxx.cmqwg:
                  if (extension is frjqk) {
                      return jkjkq(extension.ippqf<frjqk>(), writer);
                  }
                  if (extension is anplb) {
                      return ipssn(extension.ippqf<anplb>(), writer);
                  }
                  if (extension is bxbtq) {
                      return bqdyf(extension.ippqf<bxbtq>(), writer);
                  }
                  break;
              case hknxx.xioso:
                  return nnoez(extension.ippqf<tfhlq>(), writer);
              case hknxx.nkqno:
                  return kimxu(extension.ippqf<gskha>(), writer);
              case hknxx.shhvg:
                  return zjvfd(extension.ippqf<thfex>(), writer);
              case hknxx.uiwqq:
                  return xfamf(extension.ippqf<pulai>(), writer);
              case hknxx.psije:
                  return xnmud(extension.ippqf<ucnss>(), writer);
              case hknxx.mlixn:
                  return zstln(extension.ippqf<xntkr>(), writer);
              case hknxx.uluvm:
                  return qvndk(extension.ippqf<yyvzr>(), writer);
              }
          } catch (Exception ex) {
              // A failure inside a renderer writes the exception text, a newline and an indented
              // Failed to parse extension: prefix. It then falls through, so the raw line follows
              // on the same line.
              writer.ozszg(ex.ToString());
              writer.kixhx();
              writer.ccprb("Failed to parse extension: ");
          }
          // Unhandled type codes and failures end here as one line, name<data=byte[n]>. hwswl adds
          // no indent because writeIndent is false.
          writer.xxsll(bjusw.ycmgy(extension.ibnxd));
          writer.hwswl("data", extension.gdhyw().srhwh, nbllp.slcci.nfkuv, false);
          return writer.chesz();
       }
       public static nbllp jkjkq(this frjqk extension, nbllp writer) {
           writer.oeadh(bjusw.ycmgy(hknxx.cmqwg));
           using(gplik<xovbu>.lnnlv enumerator = extension.vcmag.wyujb()) {
               while (enumerator.MoveNext()) {
                   xovbu share = enumerator.Current;
                   // oeadh writes no indent, so yrras places the nested client_share block on an
                   // indented line.
                   writer.yrras();
                   writer.oeadh("client_share");
                   writer.ogxta("group", bjusw.ivmqj(share.gvaou));
                   writer.lfyds("key_exchange", share.kcftf, nbllp.slcci.nfkuv);
                   writer.rypfb();
               }
           }
           // Closes the outer block after every share block has closed itself.
           return writer.rypfb();
       }
       public static nbllp ipssn(this anplb extension, nbllp writer) {
           writer.oeadh(bjusw.ycmgy(hknxx.cmqwg));
           writer.yrras();
           writer.oeadh("server_share");
           writer.ogxta("group", bjusw.ivmqj(extension.ivzmh.gvaou));
           writer.lfyds("key_exchange", extension.ivzmh.kcftf, nbllp.slcci.nfkuv);
           // Two closings are needed: the first for server_share, the second for the extension
           // block opened above.
           writer.rypfb();
           return writer.rypfb();
       }
       public static nbllp bqdyf(this bxbtq extension, nbllp writer) {
           writer.oeadh(bjusw.ycmgy(hknxx.cmqwg));
           writer.ogxta("group", bjusw.ivmqj(extension.zafkk));
           return writer.rypfb();
       }
       public static nbllp qvndk(this yyvzr extension, nbllp writer) {
           writer.oeadh(bjusw.ycmgy(hknxx.uluvm));
           // selected_identity is written only when artox is set; otherwise the field is left out
           // entirely.
           if (extension.artox) {
               writer.ogxta("selected_identity", extension.qnkpk);
           }
           if (extension.oqzuh) {
               writer.yrras();
               writer.oeadh("OfferedPsks");
               // Only the pattern filled with nwpfi.bjtmi.dpitr is written, not the identity
               // contents themselves.
               writer.ogxta("identities", buqhy.hzwmp("PskIdentity[{0}]", extension.nwpfi.bjtmi.dpitr));
               writer.ogxta("binders", buqhy.hzwmp("PskBinderEntry[{0}]", extension.nwpfi.fbptg.dpitr));
               writer.rypfb();
           }
           return writer.rypfb();
       }
       public static nbllp zstln(this xntkr extension, nbllp writer) {
           writer.oeadh(bjusw.ycmgy(hknxx.mlixn));
           // Each mode is written with its ToString, comma-separated inside <>.
           writer.mehrn<PskKeyExchangeMode>("ke_modes", extension.siyev);
           return writer.rypfb();
       }
       public static nbllp xnmud(this ucnss extension, nbllp writer) {
           writer.oeadh(bjusw.ycmgy(hknxx.psije));
           writer.mehrn<ivycu>("host_names", extension.wjqrn);
           return writer.rypfb();
       }
       public static nbllp xfamf(this pulai extension, nbllp writer) {
           writer.oeadh(bjusw.ycmgy(hknxx.uiwqq));
           writer.igjpg<nxfcx>("named_groups", extension.durfi, FormatNamedGroup);
           return writer.rypfb();
       }
       public static nbllp zjvfd(this thfex extension, nbllp writer) {
           writer.oeadh(bjusw.ycmgy(hknxx.shhvg));
           writer.igjpg<gxwsi>("signature_algorithms", extension.ieyyb, FormatSignatureScheme);
           return writer.rypfb();
       }
       public static nbllp kimxu(this gskha extension, nbllp writer) {
           writer.oeadh(bjusw.ycmgy(hknxx.nkqno));
           if (extension.wktkq) {
               // When absent, versions and selected_version are still written, as {NULL} from the
               // null value, whereas nnoez omits its absent fields.
               writer.igjpg<vgdns>("versions", extension.ptvne, FormatVersion);
           } else {
               writer.ogxta("versions", null);
           }
           if (extension.cshjo) {
               writer.ogxta("selected_version", bjusw.ravod(extension.bocot));
           } else {
               writer.ogxta("selected_version", null);
           }
           return writer.rypfb();
       }
       public static nbllp nnoez(this tfhlq extension, nbllp writer) {
           writer.oeadh(bjusw.ycmgy(hknxx.xioso));
           if (extension.xsxto) {
               writer.mehrn<string>("ProtocolNames", extension.fevhy);
           }
           if (extension.rddrg) {
               writer.ogxta("SelectedProtocol", extension.diups);
           }
           return writer.rypfb();
       }
       /// <summary>
       /// These adapters give the bjusw naming calls the Func&lt;T,string&gt; shape that igjpg
       /// expects, casting raw numeric values to the enum first.
       /// </summary>
       private static string FormatCipherSuite(ushort value) {
           return bjusw.hscgr((Rebex.Net.Tls13.StandardCipherSuite)value);
       }
       private static string FormatCompressionMethod(byte value) {
           return bjusw.egbfv((pxati)value);
       }
       private static string FormatNamedGroup(nxfcx value) {
           return bjusw.ivmqj(value);
       }
       private static string FormatSignatureScheme(gxwsi value) {
           return bjusw.eresl(value);
       }
       private static string FormatVersion(vgdns value) {
           return bjusw.ravod(value);
       }
  }
}
