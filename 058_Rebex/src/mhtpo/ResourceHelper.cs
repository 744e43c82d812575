/*
 * Reads and extracts manifest resources embedded in an assembly. Resource names are built by
 * prefixing the given name with either the assembly's simple name or a type's namespace. Lookups
 * that find nothing raise ArgumentException. ExtractToFile copies a resource to disk, placing it
 * in the application directory by default.
 */
using System;
using System.IO;
using System.Reflection;

namespace mhtpo;

public static class ResourceHelper
{
	public static byte[] ReadBytes(Type type, string name)
	{
		using Stream stream = OpenStream(type, name);
		byte[] array = new byte[stream.Length];
		stream.Read(array, 0, array.Length);
		return array;
	}

	public static Stream OpenStream(Assembly assembly, string name)
	{
		// The assembly's simple name is the prefix, so in an assembly named mhtpo, the name a.txt
		// becomes mhtpo.a.txt.
		string resourceName = assembly.GetName().Name + "." + name;
		return GetResourceStream(assembly, resourceName);
	}

	public static Stream OpenStream(Type type, string name)
	{
		// The prefix is the type's namespace rather than its assembly name, which matters when the
		// two differ.
		string resourceName = type.Namespace + "." + name;
		return GetResourceStream(type.Assembly, resourceName);
	}

	public static string ReadText(Type type, string name)
	{
		using Stream stream = OpenStream(type, name);
		using StreamReader streamReader = new StreamReader(stream);
		return streamReader.ReadToEnd();
	}

	private static Stream GetResourceStream(Assembly assembly, string resourceName)
	{
		// Turns a null lookup result into an exception naming the full resource name.
		return assembly.GetManifestResourceStream(resourceName) ?? throw new ArgumentException("Could not find resource " + resourceName);
	}

	public static void ExtractToFile(Type type, string resourceName, string fileName = null, string directory = null)
	{
		if (fileName == null)
		{
			fileName = resourceName;
		}
		// Without a directory, the file lands beside the application via GetAppPath. The file name
		// defaults to the resource name, and File.Create overwrites any existing file.
		string path = ((directory == null) ? AppPaths.GetAppPath(fileName) : Path.Combine(directory, fileName));
		using Stream stream = OpenStream(type, resourceName);
		using FileStream destination = File.Create(path);
		stream.CopyTo(destination);
	}
}
