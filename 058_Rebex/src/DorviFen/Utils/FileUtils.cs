/*
 * Reads resources embedded in assemblies as a stream, a byte array or a string, and can write one
 * out to a file. Manifest names are built one of three ways. The type-based methods prefix the
 * file name with the type's namespace. GetEmbeddedResourceAsStream prefixes the assembly name. The
 * Assembly overload of GetEmbeddedFileAsString uses the given path as the full name. Every lookup
 * goes through GetEmbeddedResourceAsStreamImpl, which throws ArgumentException for a name the
 * assembly does not contain.
 */
using Path = System.IO.Path;
using System;
using System.IO;
using System.Reflection;
using System.ServiceProcess;
using DorviFen.Common.Config;
using DasMulli.Win32.ServiceUtils;
using Rebex.SftpServer;
using Serilog;
using WindowsFirewallHelper;

namespace DorviFen.Utils;

public static class FileUtils
{
    public static byte[] GetEmbeddedFileAsBytes(Type fromSourceAssemblyType, string resourceFileName)
    {
        using var data = GetEmbeddedFileAsStream(fromSourceAssemblyType, resourceFileName);
        // The asynchronous read is waited on synchronously, and the resource stream is disposed
        // once all bytes have been read.
        return StreamUtils.ReadAllBytesAsync(data, default).GetAwaiter().GetResult();
    }

    public static Stream GetEmbeddedResourceAsStream(Assembly assembly, string resourcePath)
    {
        // With an assembly named "DorviFen" and the path "docs.readme.txt", the lookup name is
        // "DorviFen.docs.readme.txt".
        var resourceBaseName = $"{assembly.GetName().Name}.{resourcePath}";
        return GetEmbeddedResourceAsStreamImpl(assembly, resourceBaseName);
    }

    public static Stream GetEmbeddedFileAsStream(Type fromSourceAssemblyType, string resourceFileName)
    {
        var resourcePathPrefix = fromSourceAssemblyType.Namespace;
        // A type in namespace "DorviFen.Utils" with file "a.txt" gives the lookup name
        // "DorviFen.Utils.a.txt".
        var resourceBaseName = $"{resourcePathPrefix}.{resourceFileName}";
        return GetEmbeddedResourceAsStreamImpl(fromSourceAssemblyType.Assembly, resourceBaseName);
    }

    public static string GetEmbeddedFileAsString(Assembly assembly, string resourcePath)
    {
        // No prefix is added here, so resourcePath must already be the complete manifest resource
        // name.
        using var data = GetEmbeddedResourceAsStreamImpl(assembly, resourcePath);
        using var readStream = new StreamReader(data);
        return readStream.ReadToEnd();
    }

    public static string GetEmbeddedFileAsString(Type fromSourceAssemblyType, string resourceFileName)
    {
        using var data = GetEmbeddedFileAsStream(fromSourceAssemblyType, resourceFileName);
        using var readStream = new StreamReader(data);
        return readStream.ReadToEnd();
    }

    private static Stream GetEmbeddedResourceAsStreamImpl(Assembly assembly, string resourceBaseName)
    {
        // GetManifestResourceStream returns null for an unknown name; turning that into an
        // exception means callers never see a null stream.
        var stream = assembly.GetManifestResourceStream(resourceBaseName);
        if (stream == null)
            throw new ArgumentException("Missing embedded resource " + resourceBaseName);

        return stream;
    }

    /// <summary>
    /// Extracts an embedded resource from a given source type and saves it
    /// as a file. It's copied to AppConsts.ApplicationPath by default.
    /// </summary>
    /// <param name="fromSourceAssemblyType">Source assembly type.</param>
    /// <param name="resourceFileName">Name of the embedded resource.</param>
    /// <param name="saveAsFileName">Target file name. Same as resource name when null.</param>
    /// <param name="saveToFolder">Target location. ApplicationPath when null.</param>
    public static void CopyEmbeddedFile(Type fromSourceAssemblyType, string resourceFileName,
        string? saveAsFileName = null,
        string? saveToFolder = null)
    {
        saveAsFileName ??= resourceFileName;

        // Without a folder, EnsurePath places a relative file name under ApplicationPath and keeps
        // a rooted one as given; with a folder, the two are simply combined.
        var targetPath = saveToFolder == null ? AppConsts.EnsurePath(saveAsFileName) : Path.Combine(saveToFolder, saveAsFileName);

        using var data = GetEmbeddedFileAsStream(fromSourceAssemblyType, resourceFileName);
        // File.Create truncates any existing file at the target, so a previous copy is
        // overwritten.
        using var writeStream = File.Create(targetPath);

        data.CopyTo(writeStream);
    }
}
