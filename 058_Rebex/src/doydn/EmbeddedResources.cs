/*
 * Reads resources embedded in an assembly by building the manifest name from a type's namespace or
 * an assembly's name plus a relative path. It returns them as bytes, text or a stream, or copies
 * them to a file. Every lookup goes through OpenManifestResource, which throws ArgumentException
 * when no resource has that name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace doydn
{
    public static class EmbeddedResources
    {
        public static byte[] ReadBytes(Type type, string path)
        {
            using (var stream = OpenResource(type, path))
            {
                var buffer = new byte[stream.Length];
                stream.Read(buffer, 0, buffer.Length);
                return buffer;
            }
        }

        public static Stream OpenAssemblyResource(Assembly type, string path)
        {
            string fullPath = type.GetName().Name + "." + path;
            return OpenManifestResource(type, fullPath);
        }

        public static Stream OpenResource(Type type, string path)
        {
            // For a type in namespace doydn and path "config-default.yaml" the name looked up is
            // "doydn.config-default.yaml".
            string fullPath = type.Namespace + "." + path;
            return OpenManifestResource(type.Assembly, fullPath);
        }

        public static string ReadText(Type type, string path)
        {
            using (var stream = OpenResource(type, path))
            using (var reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }

        private static Stream OpenManifestResource(Assembly type, string fullPath)
        {
            Stream stream = type.GetManifestResourceStream(fullPath);
            if (stream == null)
                throw new ArgumentException("Can't get embedded resource " + fullPath);

            return stream;
        }

        /// <summary>
        /// The output name defaults to the resource path. Without outputDir the file is placed
        /// relative to the application directory. File.Create overwrites any existing file.
        /// </summary>
        public static void ExtractToFile(Type type, string path, string outputPath = null, string outputDir = null)
        {
            if (outputPath == null)
                outputPath = path;

            string targetPath = outputDir == null
                ? AppPaths.ResolveAppPath(outputPath)
                : Path.Combine(outputDir, outputPath);

            using (var source = OpenResource(type, path))
            using (var target = File.Create(targetPath))
            {
                source.CopyTo(target);
            }
        }
    }
}
