/*
 * Reads a FileZilla Server XML config, filters its users and registers the usable ones with the
 * given converter. PathOrDefault resolves the config location, the constructor loads that file
 * once, and WriteYaml works on the loaded document. Users are narrowed first to enabled ones, then
 * to names the converter accepts. All of them are converted before any is added, and each stage
 * logs what it dropped.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Serilog;
using PathMapping = Rebex.SftpServer.Config.RuntimeConfig.PathMapping;

namespace dorvifen.Filezilla;

public class FzGlobalMapping
{
    private const string XmlFilename = "FileZilla Server.xml";
    private const string FzDefaultDir = @"c:\Program Files (x86)\FileZilla Server";
    private readonly XDocument _document;
    private readonly string _documentFilePath;
    private readonly FzUserConfigConverter _converter;

    public FzGlobalMapping(string path, FzUserConfigConverter converter) {
        _document = XDocument.Load(path ?? throw new ArgumentNullException(nameof(path)));
        _documentFilePath = path;
        _converter = converter ?? throw new ArgumentNullException(nameof(converter));
    }

    /// <summary>
    /// Blank input falls back to the default install folder, and a folder gets the config file name
    /// appended, so folder C:\fz becomes C:\fz\FileZilla Server.xml. A path that still names no
    /// file raises the exception returned by ErrorReporter.Report.
    /// </summary>
    public static string PathOrDefault(string? path)
    {
        path = string.IsNullOrWhiteSpace(path) ? FzDefaultDir : path;
        path = Directory.Exists(path) ? Path.Combine(path, XmlFilename) : path;
        
        return File.Exists(path) 
            ? path
            : throw ErrorReporter.Report(new ArgumentException($"File does not exist: {path}"));
    }

    public void WriteYaml()
    {
        Log.Information("FZツールのconfigをYAMLに書き出します。書き出し先は{File}です。", _documentFilePath);
        
        FzUser[] fzUsers = FzUser.FromXDocument(_document);
        if (fzUsers.Length == 0)
        {
            Log.Warning("ユーザーが登録されていません。");
            return;
        }
        
        var fzActiveUsers = fzUsers
            // Enabledかどうかをみる
            .Where(static x => x.Enabled)
            .OrderBy(x => x.Name).ToArray();
        if (fzActiveUsers.Length == 0)
            Log.Warning("アクティブ状態のユーザーはいません。");

        var fzInactiveUsers = fzUsers
            .Where(static x => !x.Enabled)
            .OrderBy(x => x.Name).ToArray();
        if (fzInactiveUsers.Length != 0)
        {
            Log.Warning("{Count}人のユーザーが無効になっています。", fzInactiveUsers.Length);
            foreach (var fzUser in fzInactiveUsers)
            {
                Log.Information("  - {UserName}", fzUser.Name);
            }
        }

        // Disabled users are listed before this return, so they are still reported when no one is
        // active.
        if (fzActiveUsers.Length == 0)
            return;
        
        // _fzConfigValidatable のポリシーに違反するユーザーを除外
        var fzActiveUsersButNotValid = fzActiveUsers
            .Where(x => ((IFzConfigValidatable)_converter).IsIncompatibleUserName(x.Name)).ToArray();
        if (fzActiveUsersButNotValid.Length != 0)
        {
            Log.Warning("{Count}人のユーザーが、この環境で使用可能なユーザー名と互換性がありません。", fzActiveUsersButNotValid.Length);
            foreach (var fzUser in fzActiveUsersButNotValid)
            {
                Log.Information("  - {UserName}", fzUser.Name);
            }
        }

        // Except compares FzUser instances by reference here, which works because both arrays hold
        // the same objects.
        fzActiveUsers = fzActiveUsers.Except(fzActiveUsersButNotValid).ToArray();
        if (fzActiveUsers.Length == 0)
        {
            Log.Warning("上の状態のため変換できるユーザーがいませんでした。");
            return;
        }

        // Every user is converted before anything is written. A missing password or a password of
        // the wrong length throws here, and the converter is left untouched.
        var current = fzActiveUsers.Select(static x => x.ToUserConfig()).ToArray();
        
        Log.Information("{Count}人のユーザーをYAMLに変換しました。", current.Length);
        foreach (var x in current) {
            Log.Information("  {UserName}", x.Name);
            foreach (PathMapping y in x.PathMappings) {
                Log.Information("    {PathMappingFrom} -> {PathMappingTo} ({PathMappingAccess})", y.VirtualPath, y.PhysicalPath, PathMapping.SerializeFileAccessRights(y.FileAccess));
            }
        }

        Log.Warning("移行を行う前に本番で使われているユーザーを確認してください。");

        // When this check refuses, the run ends after the preview logging without adding any user.
        if (!AppAbortController.CanWriteActiveConfig(nameof(WriteYaml)))
            return;
        
        foreach (var user in current) {
            _converter.Add(user);
        }
            
        Log.Information("{Count}人のユーザーをSFTPサーバーに書き込みました。", current.Length);
    }
}
