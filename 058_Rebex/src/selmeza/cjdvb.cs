/*
 * Reads resources embedded in an assembly and returns them as a stream, a byte array or text, or
 * copies one to a file. Names are built from a type's namespace or the assembly's name, then a
 * separator from ag.aw, then the given name. Every lookup goes through jkqsz, which throws
 * ArgumentException rather than returning null when the resource is absent.
 */
using System;
using System.IO;
using System.Reflection;

namespace selmeza
{
    public static class cjdvb
    {
        public static byte[] kkwnc(Type type, string name)
        {
            using (var stream = mechh(type, name))
            {
                // The buffer is sized from stream.Length, so the resource stream must report its
                // length up front.
                var temp = new byte[stream.Length];

                stream.Read(temp, 0, temp.Length);
                return temp;
            }
        }

        public static Stream idhrm(Assembly assembly, string name)
        {
            var resourceName = assembly.GetName().Name + ag.aw(9162) + name;
            return jkqsz(assembly, resourceName);
        }

        public static Stream mechh(Type type, string name)
        {
            var resourceName = type.Namespace + ag.aw(9162) + name;
            return jkqsz(type.Assembly, resourceName);
        }

        /// <summary>
        /// Unlike bmwvy, this takes the full resource name and adds no namespace prefix.
        /// </summary>
        public static string lbwdu(Assembly assembly, string name)
        {
            using (var stream = jkqsz(assembly, name))
            {
                using (var reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        public static string bmwvy(Type type, string name)
        {
            using (var stream = mechh(type, name))
            {
                using (var reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        private static Stream jkqsz(Assembly assembly, string resourceName)
        {
            var stream = assembly.GetManifestResourceStream(resourceName);

            // Throwing here means every public method gets a non-null stream and can dispose it
            // without a null check.
            if (stream == null) { throw new ArgumentException(ag.aw(16155) + resourceName); }
            return stream;
        }

        public static void rgerv(Type type, string name, string fileName = null, string directory = null)
        {
            // fileName defaults to the resource name itself.
            var targetName = fileName == null
                ? name
                : fileName;
            // With no directory, a relative target is resolved against the application base
            // directory (etrfn.bawfg), not the current directory.
            var target = directory == null
                ? etrfn.kmejh(targetName)
                : Path.Combine(directory, targetName);
            using (var source = mechh(type, name))
            {
                // Creating the file truncates it, so an existing longer file keeps no trailing
                // bytes.
                using (var dest = File.Create(target))
                {
                    source.CopyTo(dest);
                }
            }
        }
    }
}
