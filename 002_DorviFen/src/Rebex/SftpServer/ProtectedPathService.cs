using System;
using System.Collections.Generic;
using System.Linq;
using Rebex.SftpServer.Config.RuntimeConfig;
using JetBrains.Annotations;
using Rebex.SftpServer.ConsoleApp.Cli;
using Serilog;
using Spectre.Console;

namespace Rebex.SftpServer
{
    /// <summary>
    /// Provides logic for listing, adding, modifying and removing protected path mappings stored in named protection configurations.
    /// </summary>
    public class ProtectedPathService
    {
        private readonly IProtectedPathStore _storage;
        private readonly Func<IHost> _hostGetter;

        /// <summary>
        /// Creates new instance of <see cref="ProtectedPathService"/> class.
        /// </summary>
        /// <param name="storage"></param>
        /// <param name="hostGetter"></param>
        public ProtectedPathService(IProtectedPathStore storage, Func<IHost> hostGetter)
        {
            _storage = storage ?? throw new ArgumentNullException(nameof(storage));
            _hostGetter = hostGetter ?? throw new ArgumentNullException(nameof(hostGetter));
        }

        /// <summary>
        /// Removes existing protected path mapping with given <paramref name="virtualPath"/> as source path (user-visible path).
        /// </summary>
        /// <param name="configurationName">Name of the protection configuration holding the mapping.</param>
        /// <param name="virtualPath">Source path of protected path (user-visible path).</param>
        public void Eliminate(string configurationName, string virtualPath)
        {
            var protectedPaths = GetProtectedPaths(configurationName);
            // SingleOrDefault throws if a configuration holds the same virtual path twice, so each
            // virtual path is expected at most once per configuration. The match is exact and
            // case-sensitive.
            var protectedPath = protectedPaths.Paths.SingleOrDefault(p => p.VirtualPath == virtualPath);

            if (protectedPath == null)
            {
                Logger.Log.Error($"Path {virtualPath.EscapeMarkup()}");
                return;
            }

            // The collection is replaced rather than changed in place, and the new one is assigned
            // back before writing. A failed removal of an item just found is treated as a broken
            // state.
            if (!protectedPaths.Paths.ExCollRemove(protectedPath, out var removedProtectedPaths))
                throw new InvalidOperationException();

            protectedPaths.Paths = removedProtectedPaths;
            _storage.Write(protectedPaths);
            Logger.Log.Success($"Path {virtualPath.EscapeMarkup()} is no longer protected.");
        }

        /// <summary>
        /// Lists and outputs protected path mappings.
        /// </summary>
        /// <param name="configurationName">If specified, only mappings of this protection configuration are listed; otherwise all configurations are listed.</param>
        /// <param name="outputFormat"></param>
        public void ListProtectedPathMappings([CanBeNull] string configurationName, PahListOutputFormat outputFormat)
        {
            if (configurationName == null)
            {
                var protectedPaths = _storage.Read();
                ProtectedPathsOutput(protectedPaths, outputFormat);
                return;
            }

            var protectedPathsSubset = GetProtectedPaths(configurationName);
            ProtectedPathsOutput(new[] { protectedPathsSubset }, outputFormat);
        }

        public void ProtectedPathsOutput(IReadOnlyCollection<ProtectionConfiguration> protectedPaths, PahListOutputFormat outputFormat)
        {
            // Both widths only pad Legacy output and stay 0 when nothing is listed; the nullable
            // Max keeps an empty sequence from throwing. Only configurations with paths count
            // toward the name width.
            var maxPcNameLength = protectedPaths.Where(p => p.Paths.Count > 0).Max(p => (int?)p.Name.Length).GetValueOrDefault();
            // The Count check alone is not enough, as configurations with no paths still give an
            // empty SelectMany, so the "?? 0" carries that case. Example: paths "/a" and "/data"
            // give width 5.
            var maxPathLength = protectedPaths.Count == 0 ? 0 : protectedPaths.SelectMany(p => p.Paths).Max(p => (int?)p.VirtualPath.Length) ?? 0;

            switch (outputFormat)
            {
                case PahListOutputFormat.Csv:
                    // The CSV header is written even when no rows follow; the rows are written
                    // after the switch, which only Csv reaches.
                    Logger.Output.WriteLine("PC_Name;path;physical_path;FileAccessNum;FileAccess");
                    break;
                case PahListOutputFormat.Legacy:
                    foreach (var pcs in protectedPaths)
                        foreach (var protectedPath in pcs.Paths)
                        {
                            // The closing bracket is padded along with the name so the following
                            // columns line up. Example: names "x" and "abc" pad "x]" to "x]  ".
                            Logger.Output.WriteLine(
                                $"[{(pcs.Name + "]").PadRight(maxPcNameLength + 1).EscapeMarkup()} " +
                                $"[{protectedPath.VirtualPath.PadRight(maxPathLength).EscapeMarkup()}] = " +
                                $"[{protectedPath.PhysicalPath.EscapeMarkup()}]");
                        }
                    // Legacy writes its own rows, so it returns here to skip the CSV rows below.
                    return;
                default:
                    throw new ArgumentOutOfRangeException(nameof(outputFormat), outputFormat, null);
            }

            foreach (var pcs in protectedPaths)
                foreach (var protectedPath in pcs.Paths)
                {
                    Logger.Output.WriteRaw(CsvFormatter.FormatRow(new[]
                    {
                        pcs.Name,
                        protectedPath.VirtualPath,
                        protectedPath.PhysicalPath,
                        protectedPath.FileAccessNum.ToString(),
                        PathMapping.SerializeFileAccessRights(protectedPath.FileAccess)
                    }));
                }
        }

        private void EnsurePathAccessRights(string path, FileAccessRights mask)
        {
            // Access is granted only when the host is an SftpServerHost; any other host leaves the
            // folder untouched, while the mapping is still stored.
            switch (_hostGetter().ServerHost)
            {
                case SftpServerHost sftpHost:
                    SftpPathsExtensions.GrantAccess(sftpHost.FileSystemLayout, path, mask);
                    break;
            }
        }

        /// <summary>
        /// Creates new protected path mapping with given <paramref name="virtualPath"/> and <paramref name="physicalPath"/> as source-target pair or adjusts existing protected path mapping.
        /// </summary>
        /// <param name="configurationName">Name of the protection configuration holding the mapping.</param>
        /// <param name="virtualPath">Source path of protected path (user-visible path).</param>
        /// <param name="physicalPath">(New) physical path to protected directory. Must be provided while adding new mapping.</param>
        /// <param name="fileAccess">Access rights to be granted on the mapping. If <c>null</c>, all access rights are used for new or re-targeted mappings.</param>
        /// <param name="allowOverwrite">If <see langword="true"/>, physical path of an existing mapping may be changed; otherwise providing <paramref name="physicalPath"/> for an existing mapping fails.</param>
        public void Protect(string configurationName, string virtualPath, [CanBeNull] string physicalPath, FileAccessRights? fileAccess, bool allowOverwrite)
        {
            // Normalizing happens before the null checks, so the branches below see the normalized
            // value or null.
            physicalPath = SftpPathsExtensions.NormalizePath(physicalPath);
            var protectedPaths = GetProtectedPaths(configurationName);
            var mapping = protectedPaths.Paths.SingleOrDefault(p => p.VirtualPath == virtualPath);

            if (mapping == null) // adding new protected path mapping
            {
                if (physicalPath == null)
                    throw ExceptionLogger.Log(new ArgumentNullException(nameof(physicalPath)), "Physical path must not be null while adding new protected path mapping.");

                // The constructor's rights are replaced at once by the initializer, so a null
                // fileAccess means all rights.
                mapping = new PathMapping(virtualPath, physicalPath, FileAccessRights.All)
                {
                    FileAccess = fileAccess ?? FileAccessRights.All
                };

                // Access is granted before the store is written, so if granting throws, the
                // mapping is not saved.
                EnsurePathAccessRights(physicalPath, mapping.FileAccess);

                protectedPaths.Paths = protectedPaths.Paths.ExCollAdd(mapping);
                _storage.Write(protectedPaths);
                Logger.Log.Success($"Protected path mapping {virtualPath.EscapeMarkup()} <= {physicalPath.EscapeMarkup()} ({protectedPaths.Name.EscapeMarkup()}) added successfully.");
            }
            else
            {
                if (physicalPath != null)
                {
                    if (allowOverwrite) // editing mapping
                    {
                        // A re-targeted mapping without explicit rights goes back to all rights
                        // rather than keeping its old ones.
                        mapping.FileAccess = fileAccess ?? FileAccessRights.All;
                        mapping.PhysicalPath = physicalPath;

                        // Rights are granted on the new folder only; nothing here takes access
                        // away from the old one.
                        EnsurePathAccessRights(physicalPath, mapping.FileAccess);

                        _storage.Write(protectedPaths);
                        Logger.Log.Success($"Protected path mapping {virtualPath.EscapeMarkup()} <= {physicalPath.EscapeMarkup()} ({protectedPaths.Name.EscapeMarkup()}) modified successfully.");
                    }
                    else
                    {
                        // This branch applies even when physicalPath equals the current one.
                        throw Fail.Logged($"({configurationName.EscapeMarkup()}) Protected path mapping {mapping.VirtualPath.EscapeMarkup()} <= {mapping.PhysicalPath.EscapeMarkup()} already exists and overwriting it was not allowed.");
                    }
                }
                else
                {
                    if (fileAccess != null) // adjust only file access
                    {
                        // This keeps the existing physical path and grants the new rights on it
                        // again before saving.
                        mapping.FileAccess = fileAccess.Value;

                        EnsurePathAccessRights(mapping.PhysicalPath, mapping.FileAccess);

                        _storage.Write(protectedPaths);
                        Logger.Log.Success($"Protected path mapping {mapping.VirtualPath.EscapeMarkup()} <= {mapping.PhysicalPath.EscapeMarkup()} ({protectedPaths.Name.EscapeMarkup()}) adjusted (access rights).");
                    }
                    else // nothing to do - mapping already exists
                    {
                        Logger.Log.Warning("Provided query parameters determine action that does nothing.");
                    }
                }
            }
        }

        private ProtectionConfiguration GetProtectedPaths(string configurationName)
        {
            // A configuration name that does not exist is not created here and ends in the
            // exception from ThrowMappingNotExist.
            if (!_storage.TryRead(configurationName, out var protectedPaths))
                PahUtils.ThrowMappingNotExist(configurationName);

            return protectedPaths;
        }
    }
}
