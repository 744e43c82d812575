using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Rebex.GlassSftp.Internal;

/// <summary>
/// <see cref="Assembly"/> resources utilities.
/// </summary>
public static class AssemblyResources
{
    /// <summary>
    /// Get embedded resource bytes by type.
    /// </summary>
    /// <param name="type">A <see cref="Type"/> with a namespace that defines the embedded resource.</param>
    /// <param name="name">The embedded resource name, eg. Assets/debug-host.key</param>
    /// <returns>Byte array that contains the resource data.</returns>
    public static byte[] ReadBytes(Type type, string name)
    {
        using Stream stream = GetStreamByType(type, name);

        // Blocks on the async read. The stream is disposed only after the whole read completes.
        return
            stream.ReadAllBytesAsync()
            .GetAwaiter()
            .GetResult();
    }

    /// <summary>
    /// Get embedded resource stream by assembly.
    /// </summary>
    /// <param name="assembly">An <see cref="Assembly"/> that contains the embedded resource.</param>
    /// <param name="name">The embedded resource name, eg. Assets/debug-host.key</param>
    /// <returns>A <see cref="Stream"/> object, positioned at the start of the embedded resource data.</returns>
    public static Stream GetStreamByAssembly(Assembly assembly, string name)
    {
        // The resource is looked up under the assembly's simple name plus the given name, not
        // under a type namespace.
        string fullName = $"{assembly.GetName().Name}.{name}";
        
        return GetStream(assembly, fullName);
    }
    
    /// <summary>
    /// Get embedded resource stream by type (if the type is in the same assembly).
    /// </summary>
    /// <param name="type">A <see cref="Type"/> with a namespace that defines the embedded resource.</param>
    /// <param name="name">The embedded resource name, eg. Assets/debug-host.key</param>
    /// <returns>A <see cref="Stream"/> object, positioned at the start of the embedded resource data.</returns>
    public static Stream GetStreamByType(Type type, string name)
    {
        // Resolves only when the resource was embedded under the type's namespace. A type with no
        // namespace gives a name starting with ".".
        string fullName = $"{type.Namespace}.{name}";
        
        return GetStream(type.Assembly, fullName);
    }

    /// <summary>
    /// Get embedded resource string by assembly.
    /// </summary>
    /// <param name="assembly">An <see cref="Assembly"/> that contains the embedded resource.</param>
    /// <param name="name">The full embedded resource name.</param>
    /// <returns>Contents of embedded source as UTF-8 encoded string.</returns>
    public static string ReadTextByAssembly(Assembly assembly, string name)
    {
        using Stream stream = GetStream(assembly, name);
        using StreamReader reader = new(stream);

        return reader.ReadToEnd();
    }
    
    /// <summary>
    /// Get embedded resource string by type (if the type is in the same assembly).
    /// </summary>
    /// <param name="type">A <see cref="Type"/> with a namespace that defines the embedded resource.</param>
    /// <param name="name">The embedded resource name, eg. Assets/debug-host.key</param>
    /// <returns>Contents of embedded source as UTF-8 encoded string.</returns>
    public static string ReadTextByType(Type type, string name)
    {
        using Stream stream = GetStreamByType(type, name);
        using StreamReader reader = new(stream);

        return reader.ReadToEnd();
    }

    static Stream GetStream(Assembly assembly, string fullName)
    {
        // GetManifestResourceStream returns null when the name is absent. That null is turned into
        // an exception here, so callers never get a null stream.
        Stream? stream = assembly.GetManifestResourceStream(fullName);

        if (stream is null)
        {
            throw new ArgumentException("Embedded resource was not found: " + fullName);
        }

        return stream;
    }

    /// <summary>
    /// Extract an embedded resource to a file.
    /// </summary>
    /// <param name="type">A <see cref="Type"/> with a namespace that defines the embedded resource.</param>
    /// <param name="name">
    /// The name of the embedded resource (without the namespace), it can be a path with directory dividers.
    /// </param>
    /// <param name="as">
    /// An optional name for the output file (including extension), if omitted then the <paramref name="name"/> is used.
    /// </param>
    /// <param name="directory">
    /// An optional directory where the output file should be saved to.
    /// </param>
    public static void ExtractByType(Type type, string name, string? @as = null, string? directory = null)
    {
        // With no output name given, the resource name is reused as the file name.
        @as ??= name;
        
        // Without a directory the path is resolved through PathExtensions.GetFullPath. With one,
        // it is combined onto that directory.
        string outputFilePath = directory is null
            ? PathExtensions.GetFullPath(@as)
            : Path.Combine(directory, @as);
        
        using Stream resourceStream = GetStreamByType(type, name);
        using FileStream outputFile = File.Create(outputFilePath);
        
        resourceStream.CopyTo(outputFile);
    }
}
