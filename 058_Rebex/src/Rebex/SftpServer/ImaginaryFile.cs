/*
 * Reads resources embedded in an assembly as bytes, text or a stream, and can copy one out to a
 * file on disk. Every read goes through GetStream, which looks the resource up by its dotted
 * manifest name and throws ArgumentException when it is absent, so callers never get a null
 * stream. GetStreamEmbed builds the name from a type's namespace, while GetStreamLocal builds it
 * from the assembly's simple name.
 */
using NotNullAttribute = JetBrains.Annotations.NotNullAttribute;
using System.IO;
using System.Reflection;
using JetBrains.Annotations;

namespace Rebex.SftpServer
{
	/// <summary>
	/// Code for picking up non-compiled static files from assembly dir or embedded assembly resource.
	/// </summary>
	public static class ImaginaryFile
	{
        [NotNull]
        public static byte[] ReadBytes([NotNull] System.Type type, [NotNull] string name)
        {
            using (Stream stream = GetStreamEmbed(type, name))
            {
                byte[] buffer = new byte[stream.Length];
                stream.Read(buffer, 0, buffer.Length);
                return buffer;
            }
        }

        [NotNull]
        public static Stream GetStreamLocal([NotNull] Assembly assembly, [NotNull] string path)
        {
            // For an assembly named "Server" and path "config.yaml", the looked-up name is
            // "Server.config.yaml".
            string aspect = assembly.GetName().Name + "." + path;
            return GetStream(assembly, aspect);
        }

        /// <summary>
        /// Adds root namespace prefix. Embedded resources cannot be referenced outside of the project
        /// root namespace.
        /// </summary>
        [NotNull]
        public static Stream GetStreamEmbed([NotNull] System.Type type, [NotNull] string path)
        {
            // A type in namespace Rebex.SftpServer with path "aliases-default" gives
            // "Rebex.SftpServer.aliases-default"; a type with no namespace gives
            // ".aliases-default".
            string aspect = type.Namespace + "." + path;
            return GetStream(type.Assembly, aspect);
        }

        [NotNull]
        public static string ReadTextEmbed([NotNull] System.Type type, [NotNull] string path)
        {
            using (Stream stream = GetStreamEmbed(type, path))
            using (StreamReader reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }

        [NotNull]
        private static Stream GetStream([NotNull] Assembly assembly, [NotNull] string aspect)
        {
            Stream x = assembly.GetManifestResourceStream(aspect);
            if (x == null)
                throw new System.ArgumentException("Sftp/Ftp/Web server could not be built or its components incorrectly deployed. Error code: notfound: " + aspect);

            return x;
        }

        /// <summary>
        /// Copies an embedded resource next to the executable, or into the given folder.
        /// </summary>
        public static void IntoPlace([NotNull] System.Type sftp, [NotNull] string source, [CanBeNull] string target = null, [CanBeNull] string dir = null)
        {
            // The resource name doubles as the file name unless a target is given.
            string nameInProgramData = target ?? source;

            // Without dir, a relative name is resolved against Path.ExecutableDirectory, which can
            // be reassigned at runtime, and a rooted name is used unchanged.
            string placeInProgramData = dir == null
                ? Path.ResolveNextToExecutable(nameInProgramData)
                : System.IO.Path.Combine(dir, nameInProgramData);

            // The resource is opened before the file is created, so a missing resource throws
            // without leaving an empty file behind.
            Stream resourceStream = GetStreamEmbed(sftp, source);
            using (resourceStream)
            using (FileStream fileStream = File.Create(placeInProgramData))
            {
                resourceStream.CopyTo(fileStream);
            }
        }
    }
}
