/*
 * Writes SSH settings from the shared configuration model into a mutable YAML server configuration
 * object. dpegv replaces the SSH bindings wholesale, converting each binding through lcfvb.cfnfc.
 * ffbdh writes one algorithm list per call, creating the SSH section on first use. The nested
 * function objects wrap single conversion methods from lcfvb in shared instances so they can be
 * passed to list mapping.
 */
using System;
using System.Linq;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using static zalbenor.rbtau.yrsto;

namespace zalbenor
{
  [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
  public static partial class rbtau
  {
    [global::Microsoft.FSharp.Core.RequireQualifiedAccess()]
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
    public static class yrsto
    {
      [global::Microsoft.FSharp.Core.CompilationArgumentCounts(new int[] { 1, 1 })]
      public static void dpegv(global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshEndpointConfigurationModel endpoint, global::Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml config)
      {
        // The previous SshBindings array is discarded, not merged. Binding order is kept, and an
        // empty list yields an empty array.
        config.SshBindings = global::Microsoft.FSharp.Collections.ListModule.ToArray(global::Microsoft.FSharp.Collections.ListModule.Map(global::zalbenor.rbtau.yrsto.sjfhj.mxajt, endpoint.sshBindings));
      }

      [global::Microsoft.FSharp.Core.CompilationArgumentCounts(new int[] { 1, 1 })]
      public static void ffbdh(global::Rebex.DorviFen.WA.Shared.ServerConfiguration.SshAlgorithmsModel algorithms, global::Rebex.SftpServer.Config.YamlConfig.ServerConfigurationYaml config)
      {
        // Creating the section only when it is null lets repeated calls, one per algorithm family,
        // fill different lists on the same section without wiping each other.
        if (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic(config.Ssh, null))
        {
          config.Ssh = new global::Rebex.SftpServer.Config.YamlConfig.SshSectionYaml();
        }
        string[] names = global::zalbenor.oznuc.kssun.crdek(algorithms.selectedAlgos);
        // Tag 0 and any unexpected tag go to the encryption list, 1 to MAC, 2 to key exchange and
        // 3 to host key; each call sets exactly one list. For example, a family with tag 2 and the
        // intermediate selection sets KexAlgorithms to { "__INTERMEDIATE" }.
        switch (algorithms.family.Tag)
        {
          case 0:
          default:
	    config.Ssh.EncryptionAlgorithms = names;
            break;
          case 1:
	    config.Ssh.MacAlgorithms = names;
            break;
          case 2:
	    config.Ssh.KexAlgorithms = names;
            break;
          case 3:
	    config.Ssh.HostKeyAlgorithms = names;
            break;
        }
      }

      /// <summary>
      /// Wraps lcfvb.jgbhl as an F# function over FTP bindings; lclid is its stateless shared
      /// instance.
      /// </summary>
      [global::System.Serializable]
      internal sealed class bjfiv : global::Microsoft.FSharp.Core.FSharpFunc<global::Rebex.DorviFen.WA.Shared.FtpBindingModel, global::Rebex.SftpServer.Config.YamlConfig.FtpBindingSectionYaml>
      {
        [global::System.Diagnostics.DebuggerNonUserCode]
        internal bjfiv()
        {
          ;
        }

        public override global::Rebex.SftpServer.Config.YamlConfig.FtpBindingSectionYaml Invoke(global::Rebex.DorviFen.WA.Shared.FtpBindingModel m)
        {
          return global::zalbenor.rbtau.lcfvb.jgbhl(m);
        }

        internal static readonly global::zalbenor.rbtau.yrsto.bjfiv lclid = new global::zalbenor.rbtau.yrsto.bjfiv();
      }

      /// <summary>
      /// Wraps lcfvb.scjby as an F# function over certificate groups, with shared instance czipt.
      /// </summary>
      [global::System.Serializable]
      internal sealed class nnfzy : global::Microsoft.FSharp.Core.FSharpFunc<global::Rebex.DorviFen.WA.Shared.ServerConfiguration.FtpCertificateGroup, global::Rebex.SftpServer.Config.YamlConfig.FtpCertificatesGroupYaml>
      {
        [global::System.Diagnostics.DebuggerNonUserCode]
        internal nnfzy()
        {
          ;
        }

        public override global::Rebex.SftpServer.Config.YamlConfig.FtpCertificatesGroupYaml Invoke(global::Rebex.DorviFen.WA.Shared.ServerConfiguration.FtpCertificateGroup m)
        {
          return global::zalbenor.rbtau.lcfvb.scjby(m);
        }

        internal static readonly global::zalbenor.rbtau.yrsto.nnfzy czipt = new global::zalbenor.rbtau.yrsto.nnfzy();
      }

      /// <summary>
      /// Wraps lcfvb.cfnfc as an F# function over SSH bindings; dpegv maps the bindings with mxajt.
      /// </summary>
      [global::System.Serializable]
      internal sealed class sjfhj : global::Microsoft.FSharp.Core.FSharpFunc<global::Rebex.DorviFen.WA.Shared.SshBindingModel, global::Rebex.SftpServer.Config.YamlConfig.SshBindingSectionYaml>
      {
        [global::System.Diagnostics.DebuggerNonUserCode]
        internal sjfhj()
        {
          ;
        }

        public override global::Rebex.SftpServer.Config.YamlConfig.SshBindingSectionYaml Invoke(global::Rebex.DorviFen.WA.Shared.SshBindingModel m)
        {
          return global::zalbenor.rbtau.lcfvb.cfnfc(m);
        }

        internal static readonly global::zalbenor.rbtau.yrsto.sjfhj mxajt = new global::zalbenor.rbtau.yrsto.sjfhj();
      }
    }
  }
}
