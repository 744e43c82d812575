using System.Collections;
using System.Collections.Generic;

using kl3xe;
using vvkhv.dotnet;

namespace kpocv {
    /// <summary>
    /// Represents an item in the virtual file system that lists child items.
    /// </summary>
    internal class VirtualFolderItem : jtrjc, vilzd, dzqlt, IEnumerable<dzqlt>, IEnumerable {
        /// <summary>Initializes a new instance of the <see cref="VirtualFolderItem"/> class.</summary>
        public VirtualFolderItem(vilzd fs, tzuwy repositoryFile, dzqlt parentFolder, eckya currentFileConfiguration = null)
          : base(fs, repositoryFile, parentFolder, currentFileConfiguration) {
        }
    }
}
