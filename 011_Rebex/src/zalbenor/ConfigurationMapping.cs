/*
 * Converts server settings between the runtime and YAML configuration types and the shared UI
 * model types. FtpModeMapping translates FTP modes in both directions. FromYaml builds logging,
 * SSH endpoint and SSH algorithm models from a ServerConfigurationYaml, filling absent sections
 * with defaults. ToSshAlgorithms hands each algorithm list to SshAlgorithms, which turns it into a
 * preset or a custom selection. All members are static and share no state.
 */
namespace zalbenor;

using System;
using System.Net;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Rebex.DorviFen.Common.Data;
using Rebex.DorviFen.WA.Shared;
using Rebex.DorviFen.WA.Shared.ServerConfiguration;
using Rebex.SftpServer.Config.YamlConfig;

public static partial class ConfigurationMapping
{
    public static class FtpModeMapping
    {
        /// <summary>
        /// Maps each of the four runtime modes to the shared union; any other value, such as an
        /// out-of-range cast integer, throws NotSupportedException.
        /// </summary>
        public static Rebex.DorviFen.WA.Shared.FtpMode ToModel(Rebex.SftpServer.Config.RuntimeConfig.FtpMode mode)
        {
            switch (mode)
            {
                case Rebex.SftpServer.Config.RuntimeConfig.FtpMode.ExplicitAny:
                    return Rebex.DorviFen.WA.Shared.FtpMode.NewExplicit(Rebex.DorviFen.WA.Shared.FtpExplicitMode.Any);

                case Rebex.SftpServer.Config.RuntimeConfig.FtpMode.ExplicitTls:
                    return Rebex.DorviFen.WA.Shared.FtpMode.NewExplicit(Rebex.DorviFen.WA.Shared.FtpExplicitMode.Tls);

                case Rebex.SftpServer.Config.RuntimeConfig.FtpMode.ExplicitPlain:
                    return Rebex.DorviFen.WA.Shared.FtpMode.NewExplicit(Rebex.DorviFen.WA.Shared.FtpExplicitMode.Plain);

                case Rebex.SftpServer.Config.RuntimeConfig.FtpMode.ImplicitTls:
                    return Rebex.DorviFen.WA.Shared.FtpMode.Implicit;

                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Any mode that is not Implicit is cast to the Explicit case and mapped by its inner tag:
        /// Any and Tls map directly, and every other tag falls through to ExplicitPlain. For
        /// example, ExplicitTls goes through ToModel to Explicit(Tls) and comes back here as
        /// ExplicitTls.
        /// </summary>
        public static Rebex.SftpServer.Config.RuntimeConfig.FtpMode ToRuntime(Rebex.DorviFen.WA.Shared.FtpMode mode)
        {
            if (!mode.IsImplicit)
            {
                if (((Rebex.DorviFen.WA.Shared.FtpMode.Explicit)mode).Item.Tag == FtpExplicitMode.Tags.Any)
                    return Rebex.SftpServer.Config.RuntimeConfig.FtpMode.ExplicitAny;
                if (((Rebex.DorviFen.WA.Shared.FtpMode.Explicit)mode).Item.Tag == FtpExplicitMode.Tags.Tls)
                    return Rebex.SftpServer.Config.RuntimeConfig.FtpMode.ExplicitTls;
                else
                    return Rebex.SftpServer.Config.RuntimeConfig.FtpMode.ExplicitPlain;
            }
            else
            {
                return Rebex.SftpServer.Config.RuntimeConfig.FtpMode.ImplicitTls;
            }
        }
    }
    
    public static partial class FromYaml
    {
        internal static global::System.Tuple<string, int> HostAndPort(EndPoint endPoint)
        {
            switch (endPoint)
            {
                case IPEndPoint ipEndPoint:
                  return new global::System.Tuple<string, int>(ipEndPoint.Address.ToString(), ipEndPoint.Port);
                case DnsEndPoint dnsEndPoint:
                    return new global::System.Tuple<string, int>(dnsEndPoint.Host, dnsEndPoint.Port);
                default:
                    throw new global::System.NotSupportedException();
            }
        }

        /// <summary>
        /// A missing Logging section is replaced by a new LoggingSectionYaml, and missing Access or
        /// Server subsections are created lazily through defaultWith. The value built from
        /// Information goes with the access section, and the one built from Warning goes with the
        /// server section. UseCustomConfig counts as false when absent.
        /// </summary>
        public static LoggingSectionModel ToLoggingSection(ServerConfigurationYaml configuration)
        {
            var loggingSection = Rebex.DorviFen.WA.Shared.Nullable.defaultValue<LoggingSectionYaml>(
                new LoggingSectionYaml(), configuration.Logging);
            
            var serverLogLevel = qlcfo.brxin.alyud(Serilog.Events.LogEventLevel.Information);
            var eventLogLevel = qlcfo.brxin.alyud(Serilog.Events.LogEventLevel.Warning);
            
            // Convert YAML models to UI models
            var accessSection = ahccf(
                Rebex.DorviFen.WA.Shared.Nullable.defaultWith<LoggingSectionYaml.LogSection>(
                    FSharpFunc<Unit, LoggingSectionYaml.LogSection>.FromConverter(_ => new LoggingSectionYaml.LogSection()),
                    loggingSection.Access),
                serverLogLevel);
            var serverSection = ahccf(
                Rebex.DorviFen.WA.Shared.Nullable.defaultWith<LoggingSectionYaml.LogSection>(
                    FSharpFunc<Unit, LoggingSectionYaml.LogSection>.FromConverter(_ => new LoggingSectionYaml.LogSection()),
                    loggingSection.Server),
                eventLogLevel);
            
            return new LoggingSectionModel(
                accessSection,
                serverSection,
                loggingSection.UseCustomConfig.GetValueOrDefault(false),
                null
            );
        }

        /// <summary>
        /// A null configuration throws at once. Without SshBindings, the bindings come from
        /// converting fvdbq.eugvs with aovsk; otherwise each YAML binding is converted with mgocx,
        /// keeping the array order.
        /// </summary>
        public static SshEndpointConfigurationModel ToSshEndpointConfiguration(
            ServerConfigurationYaml configuration)
        {
            ArgumentNullException.ThrowIfNull(configuration);
            
            // A null FSharpOption is F#'s None, so the model gets no key format.
            FSharpOption<string> optPropKeyFormat = null;
            
            // Convert SSH bindings
            FSharpList<SshBindingModel> sshBindingsModels = 
                configuration.SshBindings is null ?
                ArrayModule.ToList(Array.ConvertAll<xjtja, SshBindingModel>(fvdbq.eugvs, aovsk)) :
                ArrayModule.ToList(Array.ConvertAll<SshBindingSectionYaml, SshBindingModel>(configuration.SshBindings, mgocx));
            
            return new SshEndpointConfigurationModel(
                sshBindingsModels,
                optPropKeyFormat);
        }
        
        /// <summary>
        /// A family tag outside the four named leaves the list null, which ToSelected turns into
        /// ModernIntermediate, as it does for an absent list in the section.
        /// </summary>
        public static SshAlgorithmsModel ToSshAlgorithms(SshSectionYaml section,
            SshAlgorithmFamily family)
        {
            ArgumentNullException.ThrowIfNull(section);

            var algorithms = family.Tag == SshAlgorithmFamily.Tags.Encryption ? section.EncryptionAlgorithms :
                family.Tag == SshAlgorithmFamily.Tags.Kex ? section.KexAlgorithms :
                family.Tag == SshAlgorithmFamily.Tags.Mac ? section.MacAlgorithms :
                family.Tag == SshAlgorithmFamily.Tags.HostKey ? section.HostKeyAlgorithms :
                null;
            
            return new SshAlgorithmsModel(
                family,
                SshAlgorithms.ToSelected(family, algorithms),
                null);
        }
    }
    
    internal static class SshAlgorithms
    {
        /// <summary>
        /// Any tag other than Encryption, Kex or Mac falls back to the HostKey suite.
        /// </summary>
        internal static kmcjh SuiteOf(SshAlgorithmFamily family)
        {
            switch (family.Tag)
            {
                case SshAlgorithmFamily.Tags.Encryption: return AlgorithmSuites.Encryption;
                case SshAlgorithmFamily.Tags.Kex: return AlgorithmSuites.Kex;
                case SshAlgorithmFamily.Tags.Mac: return AlgorithmSuites.Mac;
                default: return AlgorithmSuites.HostKey;
            }
        }

        /// <summary>
        /// Presets are recognised only as these exact list shapes. ["__MODERN"] gives Modern.
        /// ["__INTERMEDIATE"], ["__MODERN","__INTERMEDIATE"] or null give ModernIntermediate.
        /// ["__ALL"] or all three markers in that order give ModernIntermediateWeak. Any other
        /// list, including an empty array or reordered markers such as
        /// ["__INTERMEDIATE","__MODERN"], goes through the family suite's jxubn and becomes Custom.
        /// </summary>
        internal static SelectedSshAlgorithms ToSelected(SshAlgorithmFamily family, 
            string[] algorithms)
        {
            if (algorithms is [ "__MODERN" ])
                return SelectedSshAlgorithms.Modern;
            if (algorithms is [ "__INTERMEDIATE" ] or [ "__MODERN", "__INTERMEDIATE" ] or null)
                return SelectedSshAlgorithms.ModernIntermediate;
            if (algorithms is [ "__ALL" ] or [ "__MODERN", "__INTERMEDIATE", "__ALL" ])
                return SelectedSshAlgorithms.ModernIntermediateWeak;
            
            var suite = SuiteOf(family);
            
            return SelectedSshAlgorithms.NewCustom(
                ArrayModule.ToList(suite.jxubn(algorithms)));
        }
    }
}
