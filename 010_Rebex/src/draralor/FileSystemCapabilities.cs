using System.Diagnostics.CodeAnalysis;
using Rebex.IO.FileSystem;

namespace draralor
{
    /// <summary>
    /// Indicates usability of the <see cref="IFileSystemOperations"/> implementation passed to its methods.
    /// <para>The values of the type properties indicate whether the given optional feature is supported.</para>
    /// </summary>
    internal class FileSystemCapabilities
    {
        private bool supportsAttributes, supportsTimestamps, supportsConcatenation;
        private bool supportsContent, supportsListing, supportsMove;
        private bejcd operations;
        private jfdts supportedContentFields;
        
        /// <summary>
        /// Indicates that the given <see cref="IFileSystemOperations"/> implementation supports setting the attribute property.
        /// </summary>
        public bool SupportsAttributes
        {
            get { return supportsAttributes; }
            set { supportsAttributes = value; }
        }

        /// <summary>
        /// Indicates that the given <see cref="IFileSystemOperations"/> implementation supports setting the timestamps property.
        /// </summary>
        public bool SupportsTimestamps
        {
            get { return supportsTimestamps; }
            set { supportsTimestamps = value; }
        }

        /// <summary>
        /// Indicates that the given <see cref="IFileSystemOperations"/> implementation supports concatenation.
        /// </summary>
        public bool SupportsConcatenation
        {
            get { return supportsConcatenation; }
            set { supportsConcatenation = value; }
        }

        /// <summary>
        /// Indicates that the given <see cref="IFileSystemOperations"/> implementation supports manipulating with the file or directory content.
        /// </summary>
        public bool SupportsContent
        {
            // The constructor sets it to false, so it reads false until a caller switches it on.
            get { return supportsContent; }
            set { supportsContent = value; }
        }

        /// <summary>
        /// Indicates that the given <see cref="IFileSystemOperations"/> implementation supports retrieving a directory listing.
        /// </summary>
        public bool SupportsListing
        {
            get { return supportsListing; }
            set { supportsListing = value; }
        }

        /// <summary>
        /// Indicates that the given <see cref="IFileSystemOperations"/> implementation supports moving or copying the nodes to another parent.
        /// </summary>
        public bool SupportsMove
        {
            get { return supportsMove; }
            set { supportsMove = value; }
        }

        /// <summary>
        /// Gets or sets the operations object associated with the capabilities.
        /// </summary>
        public bejcd Operations
        {
            get { return operations; }
            set { operations = value; }
        }
        
        /// <summary>
        /// Returns a set of <see cref="NodeContent"/> fields indicating supported properties of the content of the file.
        /// </summary>
        public jfdts SupportedContentFields
        {
            get { return supportedContentFields; }
            set { supportedContentFields = value; }
        }

        /// <summary>
        /// Every flag starts false, so a capability must be switched on explicitly before it counts
        /// as supported.
        /// </summary>
        public FileSystemCapabilities()
        {
            SupportsContent = false;
            SupportsTimestamps = false;
            SupportsListing = false;
            SupportsMove = false;
            // Operations is never null after construction, though the public setter can still
            // replace it.
            Operations = new wfktx();
            SupportedContentFields = jfdts.xpyqy;
            SupportsConcatenation = false;
            SupportsAttributes = false;
        }
    }
}
