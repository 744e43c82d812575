using System;
using System.IO;
using System.Collections.Generic;

namespace bfJvzi
{
    /// <summary>
    /// 'file' encapsulates a CompoundFormatFile structure
    /// </summary>
    internal abstract class CompoundFile : IDisposable
    {
        /// <summary>
        /// 'isOwner' determines whether this object should dispose the stream
        /// passed to constructor.
        /// </summary>
        private bool _isOwner;

        /// <summary>
        /// Signature at the start of the file, read as a 64-bit little-endian number.
        /// </summary>
        internal const long CompoundFileIdentifier = -2226271756974174256;
        internal abstract Stream BaseStream { get; }

        internal BuigfIZ RootDirectory { get { return _root.bNntxlZ; } }

        /// <param name="filePath">File to read or modify</param>
        /// <exception cref="System.ArgumentNullException">'filePath' should not be null.</exception>
        protected CompoundFile(string filePath)
        {
            if (filePath == null)
                throw new ArgumentNullException("filePath", "Path cannot be null.");
            _isOwner = true;
        }

        /// <param name="stream">Stream to read.</param>
        /// <param name="leaveOpen">Do not close 'stream' on dispose.</param>
        /// <exception cref="System.ArgumentNullException">'stream' should not be null.</exception>
        /// <exception cref="System.NotSupportedException">Stream should be seekable.</exception>
        protected CompoundFile(Stream stream, bool leaveOpen)
        {
            if (stream == null)
                throw new ArgumentNullException("fileStream", "Stream cannot be null.");
            if (!stream.CanSeek)
                throw new NotSupportedException("Only seekable streams are supported.");

            _isOwner = !leaveOpen;
        }

        #region SAT

        /// <summary>
        /// Special SAT values that mark free sectors, the end of a chain, and sectors used by the
        /// SAT or the MSAT.
        /// </summary>
        internal const int FreeSector = -1;
        internal const int EndOfChain = -2;
        internal const int SatSector = -3;
        internal const int MsatSector = -4;

        /// <summary>
        /// SectorAllocationTable
        /// </summary>
        protected List<int> _SAT;
        internal List<int> Sat { get { return _SAT; } }

        /// <summary>
        /// ShortSectorAllocationTable
        /// </summary>
        protected List<int> _SSAT;
        internal List<int> Ssat { get { return _SSAT; } }

        /// <summary>
        /// MasterSectorAllocationTable
        /// </summary>
        protected List<int> _MSAT;
        internal List<int> Msat { get { return _MSAT; } }

        #endregion

        #region Size of a sector of the main stream in bytes
        /// <summary>
        /// Size of a sector of the main stream in bytes.
        /// </summary>
        protected int _sectorSize;
        internal int SectorSize { get { return _sectorSize; } }
        #endregion

        #region Size of a sector of the small stream in bytes.
        /// <summary>
        /// Size of a sector of the short stream in bytes.
        /// </summary>
        protected int _shortSectorSize;
        internal int ShortSectorSize { get { return _shortSectorSize; } }
        #endregion

        #region Minimal size of a standard stream in bytes.
        /// <summary>
        /// Minimal size of a standard stream in bytes.
        /// </summary>
        protected int _minStreamSize;
        internal int MinStreamSize { get { return _minStreamSize; } }
        #endregion

        #region Sector number of the first directory sector
        protected int _directorySecId;
        #endregion

        #region Available node objects without their children nodes
        /// <summary>
        /// Keys are normalized paths compared without case, so "A\\b" and "a\\B" find the same
        /// item.
        /// </summary>
        protected Dictionary<string, VkBPd> _nodes = new Dictionary<string, VkBPd>(StringComparer.OrdinalIgnoreCase);
        internal Dictionary<string, VkBPd> Nodes { get { return _nodes; } }
        #endregion

        #region Sector number of the first sector in the ShortSectorAllocationTable
        protected int _SSATSectorId;
        #endregion

        #region Sector number of the first sector in the MasterSectorAllocationTable
        protected int _MSATSectorId;
        #endregion

        protected VkBPd _root;

        /// <summary>
        /// Returns the directory of the item at the specified path.
        /// </summary>
        /// <returns></returns>
        public BuigfIZ GetDirectory(string itemPath)
        {
            VkBPd item = GetItem(itemPath, true);
            return item.Nbjil();
        }

        /// <summary>
        /// Returns all items of the item at the specified path.
        /// </summary>
        /// <returns></returns>
        public VkBPd[] GetItems(string itemPath)
        {
            VkBPd item = GetItem(itemPath, true);
            return item.AKcsOzZ();
        }

        /// <summary>
        /// Get item at the specified path. Path separator is '\'.
        /// </summary>
        /// <returns>Item or null.</returns>
        public VkBPd FindItem(string itemPath)
        {
            return GetItem(itemPath, false);
        }

        /// <summary>
        /// Get item at the specified path. Path separator is '\'.
        /// </summary>
        /// <returns>Item or null.</returns>
        public VkBPd this[string itemPath]
        {
            get { return FindItem(itemPath); }
        }

        /// <param name="path">Path to item separated by directory separator char.</param>
        /// <param name="failIfNotFound">Raise an exception when item doesn't exist.</param>
        /// <exception cref="System.ArgumentNullException"><paramref name="path"/> should not be null.</exception>
        /// <exception cref="System.InvalidOperationException">Specified path doesn't exist.</exception>
        protected VkBPd GetItem(string path, bool failIfNotFound)
        {
            if (path == null)
                throw new ArgumentNullException("path", "Path cannot be null.");

            // '/' and '\\' are both accepted, and leading or trailing separators are ignored; an
            // empty path means the root.
            path = NormalizePath(path);

            if (path.Length == 0)
                return _root;
            else
            {
                VkBPd item;
                if (_nodes.TryGetValue(path, out item))
                    return item;
            }

            if (failIfNotFound)
                throw new InvalidOperationException("Specified path not found.");
            return null;
        }

        /// <param name="sectorId">Sector id whose position should be returned.</param>
        internal long GetSectorPosition(int sectorId)
        {
            // Sector 0 starts right after the header, which is one sector long. Example: with
            // 512-byte sectors (pow2 = 9), sector 3 is at 512 + 1536 = 2048. The shift is done in
            // int, so very large ids overflow before widening to long.
            return _sectorSize + (sectorId << _sectorSizePow2);
        }

        /// <param name="sectorId">Sector id whose position should be returned.</param>
        internal long GetShortSectorPosition(int sectorId)
        {
            // Short sectors are positions inside the short stream, not in the file. Example: with
            // 64-byte sectors, id 5 is at 320.
            return (sectorId << _shortSectorSizePow2);
        }

        /// <summary>
        /// Appends the given short sector id to the SSAT.
        /// </summary>
        internal void AddShortSector(int sectorId)
        {
            _SSAT.Add(sectorId);
        }

        /// <summary>
        /// Appends the given sector id to the SAT.
        /// </summary>
        internal void AddSector(int sectorId)
        {
            _SAT.Add(sectorId);
            // When the new count leaves a remainder of 1 by the ids per sector, the SAT needs one
            // more sector. That sector's id is recorded in the MSAT and marked SatSector in the
            // SAT itself.
            if ((_SAT.Count & (_sectorSizeDiv4 - 1)) == 1)
            {
                _MSAT.Add(_SAT.Count);
                _SAT.Add(SatSector);
                // The header holds 109 MSAT entries. Past that, each extra MSAT sector holds
                // ids-per-sector minus 1 entries (the last slot links to the next one), so a
                // sector marked MsatSector is added each time another one is needed.
                if (_MSAT.Count > 109 && (_MSAT.Count - 109) % (_sectorSizeDiv4 - 1) == 1)
                {
                    // The first extra MSAT sector becomes the start of the MSAT chain.
                    if (_MSAT.Count == 110)
                        _MSATSectorId = _SAT.Count;
                    _SAT.Add(MsatSector);
                }
            }
        }

        protected int _sectorSizeDiv4;      // Number of sector ids in one sector
        protected int _sectorSizePow2;      // Sector size as a power of 2
        protected int _shortSectorSizePow2; // Short sector size as a power of 2

        /// <summary>
        /// Trims directory separators and replaces alternative separators with the directory separator char.
        /// </summary>
        internal static string NormalizePath(string path)
        {
            return path.Trim(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar).Replace(System.IO.Path.AltDirectorySeparatorChar, System.IO.Path.DirectorySeparatorChar);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The stream is closed only when this object owns it, meaning it was opened from a
            // path or leaveOpen was false.
            if (disposing && _isOwner)
                this.BaseStream.Close();
        }

        public void Close()
        {
            ((IDisposable)this).Dispose();
        }

        void IDisposable.Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// The exception that is thrown when an error occurs while using the <see cref="CompoundFile"/>.
    /// </summary>
    [Serializable]
    internal class CompoundFileException : Exception
    {
        public CompoundFileException(string message) :
            base(message)
        { }

        public CompoundFileException(string message, Exception innerException) :
            base(message, innerException)
        { }

        internal CompoundFileException(string format, params object[] args) :
            base(string.Format(format, args))
        { }
    }
}
