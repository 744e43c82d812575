/*
 * Maps parts of the shared server configuration model onto the YAML section objects that the
 * server reads: an FTP binding, an FTP certificate group and the logging section. Each method
 * creates a fresh section object and copies fields across. Every F# option becomes a plain value
 * or null, so an absent option is written as null rather than an empty string. Address-like
 * strings pass through tukmp.noaix first, while names and certificate lists are copied as they
 * are.
 */
using System;
using System.Linq;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using static zalbenor.rbtau.lcfvb;

namespace zalbenor
{
  public static partial class rbtau
  {
    [global::Microsoft.FSharp.Core.RequireQualifiedAccess()]
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
    public static partial class lcfvb
    {
      /// <summary>
      /// address, dataPortRange and externalAddress each get the same treatment: a present value is
      /// passed through tukmp.noaix, and None sets the YAML property to null. For example, an
      /// address of Some x sets Address to tukmp.noaix(x), and None leaves Address null.
      /// </summary>
      public static global::Rebex.SftpServer.Config.YamlConfig.FtpBindingSectionYaml jgbhl(global::Rebex.DorviFen.WA.Shared.FtpBindingModel binding)
      {
        global::Rebex.SftpServer.Config.YamlConfig.FtpBindingSectionYaml section = new global::Rebex.SftpServer.Config.YamlConfig.FtpBindingSectionYaml();
        global::Rebex.SftpServer.Config.YamlConfig.FtpBindingSectionYaml addressTarget = section;
        global::Microsoft.FSharp.Core.FSharpOption<string> converted;
        global::Microsoft.FSharp.Core.FSharpOption<string> source = binding.address;
        global::Microsoft.FSharp.Core.FSharpOption<string> convertedAddress;
        if (source != null)
        {
          global::Microsoft.FSharp.Core.FSharpOption<string> present = source;
          string value = present.Value;
          convertedAddress = global::Microsoft.FSharp.Core.FSharpOption<string>.Some(tukmp.noaix(value));
        }
        else
        {
          convertedAddress = null;
        }
        converted = convertedAddress;
        string address;
        if (converted != null)
        {
          address = converted.Value;
        }
        else
        {
          address = null;
        }
        addressTarget.Address = address;
        global::Rebex.SftpServer.Config.YamlConfig.FtpBindingSectionYaml portRangeTarget = section;
        source = binding.dataPortRange;
        global::Microsoft.FSharp.Core.FSharpOption<string> convertedPortRange;
        if (source != null)
        {
          global::Microsoft.FSharp.Core.FSharpOption<string> present = source;
          string value = present.Value;
          convertedPortRange = global::Microsoft.FSharp.Core.FSharpOption<string>.Some(tukmp.noaix(value));
        }
        else
        {
          convertedPortRange = null;
        }
        converted = convertedPortRange;
        string dataPortRange;
        if (converted != null)
        {
          dataPortRange = converted.Value;
        }
        else
        {
          dataPortRange = null;
        }
        portRangeTarget.DataPortRange = dataPortRange;
        global::Rebex.SftpServer.Config.YamlConfig.FtpBindingSectionYaml certificateTarget = section;
        // certificateGroup is copied without going through tukmp.noaix, unlike the three address
        // fields.
        converted = binding.certificateGroup;
        string certificateGroup;
        if (converted != null)
        {
          certificateGroup = converted.Value;
        }
        else
        {
          certificateGroup = null;
        }
        certificateTarget.CertificateGroup = certificateGroup;
        global::Rebex.SftpServer.Config.YamlConfig.FtpBindingSectionYaml externalTarget = section;
        source = binding.externalAddress;
        global::Microsoft.FSharp.Core.FSharpOption<string> convertedExternal;
        if (source != null)
        {
          global::Microsoft.FSharp.Core.FSharpOption<string> present = source;
          string value = present.Value;
          convertedExternal = global::Microsoft.FSharp.Core.FSharpOption<string>.Some(tukmp.noaix(value));
        }
        else
        {
          convertedExternal = null;
        }
        converted = convertedExternal;
        string externalAddress;
        if (converted != null)
        {
          externalAddress = converted.Value;
        }
        else
        {
          externalAddress = null;
        }
        externalTarget.ExternalAddress = externalAddress;
        // Mode is converted through nhmwq.dbblq.lbhuq, and port is copied as is, with no range
        // check in this method.
        section.Mode = nhmwq.dbblq.lbhuq(binding.mode);
        section.Port = binding.port;
        return section;
      }

      /// <summary>
      /// A None name becomes null, and a Some name is copied unchanged.
      /// </summary>
      public static global::Rebex.SftpServer.Config.YamlConfig.FtpCertificatesGroupYaml scjby(global::Rebex.DorviFen.WA.Shared.ServerConfiguration.FtpCertificateGroup group)
      {
        global::Rebex.SftpServer.Config.YamlConfig.FtpCertificatesGroupYaml section = new global::Rebex.SftpServer.Config.YamlConfig.FtpCertificatesGroupYaml();
        global::Rebex.SftpServer.Config.YamlConfig.FtpCertificatesGroupYaml nameTarget = section;
        global::Microsoft.FSharp.Core.FSharpOption<string> name = group.name;
        string nameValue;
        if (name != null)
        {
          nameValue = name.Value;
        }
        else
        {
          nameValue = null;
        }
        nameTarget.Name = nameValue;
        // The certificates list becomes a new array in the same order; an empty list yields an
        // empty array, not null.
        section.Certificates = global::Microsoft.FSharp.Collections.ListModule.ToArray(group.certificates);
        return section;
      }

      public static global::Rebex.SftpServer.Config.YamlConfig.LoggingSectionYaml ejmid(global::Rebex.DorviFen.WA.Shared.ServerConfiguration.LoggingSectionModel logging)
      {
        // noValue is an empty Nullable<bool>, used to leave UseCustomConfig unset.
        global::System.Nullable<bool> noValue = default;
        global::Rebex.SftpServer.Config.YamlConfig.LoggingSectionYaml section = new global::Rebex.SftpServer.Config.YamlConfig.LoggingSectionYaml();
        global::Rebex.SftpServer.Config.YamlConfig.LoggingSectionYaml accessTarget = section;
        // bbgnr turns each model log part into an optional LogSection, and None becomes a null
        // Access or Server.
        global::Microsoft.FSharp.Core.FSharpOption<global::Rebex.SftpServer.Config.YamlConfig.LoggingSectionYaml.LogSection> logSection = bbgnr(logging.access);
        global::Rebex.SftpServer.Config.YamlConfig.LoggingSectionYaml.LogSection access;
        if (logSection != null)
        {
          access = logSection.Value;
        }
        else
        {
          access = null;
        }

        accessTarget.Access = access;
        global::Rebex.SftpServer.Config.YamlConfig.LoggingSectionYaml serverTarget = section;
        logSection = bbgnr(logging.server);
        global::Rebex.SftpServer.Config.YamlConfig.LoggingSectionYaml.LogSection server;
        if (logSection != null)
        {
          server = logSection.Value;
        }
        else
        {
          server = null;
        }
        serverTarget.Server = server;
        global::Rebex.SftpServer.Config.YamlConfig.LoggingSectionYaml customTarget = section;
        global::System.Nullable<bool> useCustomConfig;
        // false is never written here: a false flag gives null, so UseCustomConfig is either true
        // or absent. For example, useCustomConfig = false sets null, and true sets true.
        if (!logging.useCustomConfig)
        {
          useCustomConfig = noValue;
        }
        else
        {
          useCustomConfig = new global::System.Nullable<bool>(logging.useCustomConfig);
        }
        customTarget.UseCustomConfig = useCustomConfig;
        return section;
      }
    }
  }
}
