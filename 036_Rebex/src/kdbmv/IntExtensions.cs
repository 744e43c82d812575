using System;

namespace kdbmv
{
    /// <summary>
    /// Extensions for <see cref="Int32"/>.
    /// </summary>
    internal static class IntExtensions
    {
        /// <summary>
        /// Returns True if item type is file.
        /// </summary>
        public static bool IsFile(int? attributes)
        {
            // A null value means no Unix mode is stored, so every type test returns false for it.
            if (attributes == null)
                return false;

            // The mask 0xF000 keeps only the file-type bits of a Unix mode, so permission bits
            // never affect the result; for example 0x81A4 masks to 0x8000, a regular file.
            return ((attributes.Value & 0xF000) == 0x8000);
        }

        /// <summary>
        /// Returns True if item type is directory.
        /// </summary>
        public static bool IsDirectory(int? attributes)
        {
            if (attributes == null)
                return false;

            return ((attributes.Value & 0xF000) == 0x4000);
        }

        /// <summary>
        /// Returns True if item type is unix symlink.
        /// </summary>
        public static bool IsSymlink(int? attributes)
        {
            if (attributes == null)
                return false;

            return ((attributes.Value & 0xF000) == 0xA000);
        }
        

        /// <summary>
        /// Returns true if item is a character or block device.
        /// </summary>
        public static bool IsDevice(int? attributes)
        {
            // An item counts as a device when it is either a character device or a block device.
            return (IsCharacterDevice(attributes) || IsBlockDevice(attributes));
        }

        private static bool IsCharacterDevice(int? attributes)
        {
            if (attributes == null)
                return false;

            // A type value of 0x2000 after masking marks a character device.
            return ((attributes.Value & 0xF000) == 0x2000);
        }

        private static bool IsBlockDevice(int? attributes)
        {
            if (attributes == null)
                return false;

            // A type value of 0x6000 after masking marks a block device.
            return ((attributes.Value & 0xF000) == 0x6000);
        }
    }
}
