/*
 * Converts server YAML configuration sections into web-side model records, and converts shell
 * types in both directions. endpointToWeb uses the YAML bindings when they are present and
 * otherwise builds models from EndpointExtensions.DefaultBindings through defaultBindingToWeb.
 * loggingToWeb and endpointToWeb replace missing sections with empty YAML objects before
 * converting them. sshToWeb reads the algorithm array for one family, and Ssh.evalSshAlgs turns
 * that array into a preset or a custom selection, using toSel to pick the suite for custom lists.
 */
using System;
using System.Linq;
using System.Net;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Rebex.DorviFen.Common.Data;
using Rebex.DorviFen.WA.Shared;
using Rebex.DorviFen.WA.Shared.ServerConfiguration;
using Rebex.SftpServer.Config.YamlConfig;

namespace Rebex.DorviFen.WA.Server;

public static partial class ConfigurationExtensions
{
    public static partial class Sections
    {
        /// <summary>
        /// Builds a binding model from a BindingDefinition. Each call creates a new Guid, so
        /// converting the same binding twice gives two models with different ids.
        /// </summary>
        internal static SftpBindingSectionModel defaultBindingToWeb(BindingDefinition binding)
        {
            ArgumentNullException.ThrowIfNull(binding);

            string address;
            int port;
            switch (binding.EndPoint)
            {
                case IPEndPoint v:
                    address = v.Address.ToString();
                    port = v.Port;
                    break;
                case DnsEndPoint v:
                    address = v.Host;
                    port = v.Port;
                    break;
                default:
                    // Any endpoint type other than IPEndPoint or DnsEndPoint is rejected here,
                    // which also fails the whole endpointToWeb conversion.
                    throw new NotSupportedException();
            }

            return new SftpBindingSectionModel(
                FSharpOption<string>.Some(address),
                null, // interface
                null, // not used / legacy FTP
                FSharpOption<int>.Some(port),
                null, // not used / legacy FTP
                binding.Services,
                binding.Flags,
                Guid.NewGuid());
        }

        /// <summary>
        /// A missing Logging section is replaced by an empty LoggingSectionYaml, so the result
        /// always holds both an access model and a server model.
        /// </summary>
        public static LoggingSectionModel loggingToWeb(ServerConfigurationYaml serverYaml)
        {
            LoggingSectionYaml input = Rebex.DorviFen.WA.Shared.Nullable.defaultValue(new LoggingSectionYaml(), serverYaml.Logging);

            // These levels go to logSectionToWeb as the default level for each log: Information
            // for the access log and Warning for the server log.
            var accessDefLogSectionYaml = EnumExtensions.toDto(Serilog.Events.LogEventLevel.Information);
            var serverDefLogSectionYaml = EnumExtensions.toDto(Serilog.Events.LogEventLevel.Warning);

            // defaultWith runs the factory only when the section is absent, so a new empty
            // LogSection is built only for missing sections.
            var access = Rebex.DorviFen.WA.Shared.Nullable.defaultWith(FuncConvert.FromFunc(() => new LoggingSectionYaml.LogSection()), input.Access);
            var server = Rebex.DorviFen.WA.Shared.Nullable.defaultWith(FuncConvert.FromFunc(() => new LoggingSectionYaml.LogSection()), input.Server);

            LogSectionModel accessLogConfigurationModel = logSectionToWeb(access, accessDefLogSectionYaml);
            LogSectionModel serverLogConfigurationModel = logSectionToWeb(server, serverDefLogSectionYaml);
            // A missing UseCustomConfig value counts as false.
            bool useCustomCfg = input.UseCustomConfig.GetValueOrDefault(false);
            return new LoggingSectionModel(accessLogConfigurationModel, serverLogConfigurationModel, useCustomCfg, null);
        }

        /// <summary>
        /// A null Bindings array falls back to the default bindings. A non-null array is converted
        /// item by item, so an empty array gives an empty list rather than the defaults.
        /// </summary>
        public static EndpointConfigurationModel endpointToWeb(ServerConfigurationYaml config)
        {
            ArgumentNullException.ThrowIfNull(config);

            SftpBindingSectionYaml[] bindings = config.Bindings;
            FSharpList<SftpBindingSectionModel> bindingsModel =
                bindings == null
                    ? ListModule.OfSeq(EndpointExtensions.DefaultBindings.Select(binding => defaultBindingToWeb(binding)))
                    : ListModule.OfSeq(bindings.Select(binding => bindingToWeb(binding)));

            // A missing IP filter is treated as an empty IPFilterYaml before it is converted.
            var ipFilter = Rebex.DorviFen.WA.Shared.Nullable.defaultWith(FuncConvert.FromFunc(() => new IPFilterYaml()), config.IPFilter);
            return new EndpointConfigurationModel(bindingsModel, ipFilterToWeb(ipFilter), null);
        }

        /// <summary>
        /// Any family tag other than Mac, Kex or HostKey reads EncryptionAlgorithms. A null array
        /// from the YAML reaches evalSshAlgs, which maps it to ModernIntermediate.
        /// </summary>
        public static SshAlgorithmsModel sshToWeb(SshSectionYaml ssh, SshAlgorithmFamily family)
        {
            ArgumentNullException.ThrowIfNull(ssh);

            string[] stringArray;
            switch (family.Tag)
            {
                case SshAlgorithmFamily.Tags.Mac:
                    stringArray = ssh.MacAlgorithms;
                    break;
                case SshAlgorithmFamily.Tags.Kex:
                    stringArray = ssh.KexAlgorithms;
                    break;
                case SshAlgorithmFamily.Tags.HostKey:
                    stringArray = ssh.HostKeyAlgorithms;
                    break;
                default:
                    stringArray = ssh.EncryptionAlgorithms;
                    break;
            }

            return new SshAlgorithmsModel(family, Ssh.evalSshAlgs(family, stringArray), null);
        }
    }

    public static class Shell
    {
        /// <summary>
        /// Maps the library shell type to the web type, renaming InteractiveTerminal to Terminal.
        /// An enum value outside the three handled cases throws.
        /// </summary>
        public static ShellType toWeb(Rebex.SftpServer.Terminal.ShellType shellType)
        {
            switch (shellType)
            {
                case Rebex.SftpServer.Terminal.ShellType.NoShell:
                    return ShellType.NoShell;
                case Rebex.SftpServer.Terminal.ShellType.Legacy:
                    return ShellType.Legacy;
                case Rebex.SftpServer.Terminal.ShellType.InteractiveTerminal:
                    return ShellType.Terminal;
                default:
                    throw new Exception("Unknown shell type");
            }
        }

        /// <summary>
        /// Reverse of toWeb. Every tag other than Legacy and Terminal, NoShell included, maps to
        /// NoShell, so this method never throws.
        /// </summary>
        public static Rebex.SftpServer.Terminal.ShellType toBusiness(ShellType shellType)
        {
            switch (shellType.Tag)
            {
                case ShellType.Tags.Legacy:
                    return Rebex.SftpServer.Terminal.ShellType.Legacy;
                case ShellType.Tags.Terminal:
                    return Rebex.SftpServer.Terminal.ShellType.InteractiveTerminal;
                default:
                    return Rebex.SftpServer.Terminal.ShellType.NoShell;
            }
        }
    }

    internal static class Ssh
    {
        /// <summary>
        /// Uses the same family-to-suite fallback as sshToWeb: any unhandled tag selects
        /// Encryption.
        /// </summary>
        internal static AlgorithmSuite toSel(SshAlgorithmFamily sshAlg)
        {
            switch (sshAlg.Tag)
            {
                case SshAlgorithmFamily.Tags.Mac:
                    return AlgorithmSuites.Mac;
                case SshAlgorithmFamily.Tags.Kex:
                    return AlgorithmSuites.Kex;
                case SshAlgorithmFamily.Tags.HostKey:
                    return AlgorithmSuites.HostKey;
                default:
                    return AlgorithmSuites.Encryption;
            }
        }

        /// <summary>
        /// The marker arrays must match exactly in length and order. For example,
        /// ["__INTERMEDIATE","__MODERN"] matches no preset and is treated as a custom list of
        /// names.
        /// </summary>
        internal static SelectedSshAlgorithms evalSshAlgs(SshAlgorithmFamily sshAlg, string[] selectedSuite)
        {
            if (selectedSuite == null)
                return SelectedSshAlgorithms.ModernIntermediate;

            if (selectedSuite.Length == 1 && selectedSuite[0] == "__MODERN")
                return SelectedSshAlgorithms.Modern;

            if ((selectedSuite.Length == 1 && selectedSuite[0] == "__INTERMEDIATE")
                || (selectedSuite.Length == 2 && selectedSuite[0] == "__MODERN" && selectedSuite[1] == "__INTERMEDIATE"))
                return SelectedSshAlgorithms.ModernIntermediate;

            if ((selectedSuite.Length == 1 && selectedSuite[0] == "__ALL")
                || (selectedSuite.Length == 3 && selectedSuite[0] == "__MODERN"
                    && selectedSuite[1] == "__INTERMEDIATE" && selectedSuite[2] == "__ALL"))
                return SelectedSshAlgorithms.ModernIntermediateWeak;

            // Any other array, including an empty one, goes through the family's suite Custom
            // method, and the result becomes the custom selection.
            var suite = toSel(sshAlg);
            return SelectedSshAlgorithms.NewCustom(ListModule.OfArray(suite.Custom(selectedSuite)));
        }
    }
}
