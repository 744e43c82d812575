/*
 * Reads a FileZilla Server XML configuration and copies its samba group mappings into the DorviFen
 * service as virtual users. FormatFileName resolves the path before construction, and the
 * constructor loads the whole document eagerly. Update parses group facades and splits them into
 * samba and non-samba groups. It then drops the groups the service reports as ignored and logs
 * each remaining user's path mappings. Only after the operator confirms on the console does it
 * call AddOrUpdateVirtualUser for each one.
 */
#nullable enable

using System;
using System.IO;
using System.Linq;
using Rebex.SftpServer;
using Rebex.SftpServer.ConsoleApp.Filezilla;
using Rebex.SftpServer.Web.Service;
using Serilog;
using System.Xml.Linq;
namespace Rebex.SftpServer.ConsoleApp.FileZilla;

public class FilezillaConfig
{
    private const string DEFAULT_FILEZILLA_FILENAME = "FileZilla Server.xml";
    private const string DEFAULT_FILEZILLA_DIRECTORY = @"c:\Program Files (x86)\FileZilla Server";

    private readonly XDocument _document;
    private readonly string _filezillaFile;
    private readonly IDorviFenService _dorviFenService;

    public FilezillaConfig(string dbFile, IDorviFenService dorviFenService)
    {
        if (dbFile is null) throw new ArgumentNullException(nameof(dbFile));
        // Parsing happens here, so a malformed file fails at construction rather than in Update.
        _document = XDocument.Load(dbFile);
        _filezillaFile = dbFile;
        _dorviFenService = dorviFenService ?? throw new ArgumentNullException(nameof(dorviFenService));
    }

    /// <summary>
    /// Null or whitespace falls back to the default directory, and an existing directory gets the
    /// default file name appended. For example, "d:\fz" becomes "d:\fz\FileZilla Server.xml". The
    /// result must be an existing file, or an ArgumentException is thrown.
    /// </summary>
    public static string FormatFileName(string? path)
    {
        if (string.IsNullOrWhiteSpace(path))
            path = DEFAULT_FILEZILLA_DIRECTORY;
        if (Directory.Exists(path))
            path = Path.Combine(path, DEFAULT_FILEZILLA_FILENAME);
        if (!File.Exists(path))
            throw ExceptionHelper.Trace(new ArgumentException("FileZilla database not found: " + path));
        return path;
    }

    public void Update()
    {
        Log.Information("FileZilla database: {filezillaFile}", _filezillaFile);
        var facades = FilezillaFacadeMapper.ParseDocument(_document);
        if (facades.Length == 0)
        {
            Log.Warning("No samba mappings found.");
            return;
        }

        // Sorting by group name keeps the logged order stable between runs.
        var candidateGroups = (from u in facades where u.IsSamba orderby u.FilezillaGroupName select u).ToArray();
        if (candidateGroups.Length == 0)
        {
            Log.Warning("No samba mappings candidates found.");
        }

        var nonCandidateGroups = (from u in facades where !u.IsSamba orderby u.FilezillaGroupName select u).ToArray();
        if (nonCandidateGroups.Length != 0)
        {
            Log.Warning("{itemCount} group administration ignored (use --ignore to change processing)", nonCandidateGroups.Length);
            foreach (var nonCandidateGroup in nonCandidateGroups)
                Log.Information("Group {groupName}", nonCandidateGroup.FilezillaGroupName);
        }

        // The return waits until after non-samba groups are logged, so they are reported even when
        // no samba candidate exists.
        if (candidateGroups.Length == 0)
            return;

        var ignored = candidateGroups.Where(FilterGroupFacade).ToArray();
        if (ignored.Length != 0)
        {
            Log.Warning("{itemCount} group administration ignored (use --ignore to change processing)", ignored.Length);
            foreach (var ignoredGroup in ignored)
                Log.Information("Group {groupName}", ignoredGroup.FilezillaGroupName);
        }

        // The ignored facades were taken from this same array, so Except removes them. Except also
        // drops any duplicate entries.
        candidateGroups = candidateGroups.Except(ignored).ToArray();

        if (candidateGroups.Length == 0)
        {
            Log.Warning("Nothing changes");
            return;
        }

        var dorviFen = candidateGroups.Select(u => u.ToDorviFen()).ToArray();
        Log.Information("Found {itemCount} samba destination", dorviFen.Length);
        foreach (var item in dorviFen)
        {
            var displayName = item.FakeUserName;
            Log.Information("{displayName}", displayName);
            foreach (Rebex.SftpServer.Config.RuntimeConfig.PathMapping itemaux in item.PathMappings)
            {
                Log.Information("{virtualPath} => {physicalPath} ({sftpAccess})", itemaux.VirtualPath, itemaux.PhysicalPath, Rebex.SftpServer.Config.RuntimeConfig.PathMapping.SerializeFileAccessRights(itemaux.FileAccess));
            }
        }

        Log.Warning("Update DorviFen users list ?");

        // Nothing is written to the service unless the operator answers yes.
        if (!ConsoleHelper.YesOrNo("y", null)) return;

        foreach (var item in dorviFen)
        {
            _dorviFenService.AddOrUpdateVirtualUser(item);
        }

        Log.Information("{itemCount} samba destination have been updated", dorviFen.Length);
    }

    /// <summary>
    /// The cast requires the service instance to also implement IIgnoredGroups. Otherwise an
    /// InvalidCastException is thrown at the first candidate.
    /// </summary>
    private bool FilterGroupFacade(FilezillaFacadeMapper facade) => ((IIgnoredGroups)_dorviFenService).IsGroupIgnored(facade.FilezillaGroupName);
}
