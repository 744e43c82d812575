using System.Collections.Generic;
namespace Rebex.Net
{
  /// <summary>
  /// Result of one sync step: the checkpoint to resume from plus the entities created, updated and
  /// deleted since the previous checkpoint.
  /// </summary>
  public abstract class EwsUpdatesInfo<TInfo, TId>
  {
        /// <summary>
        /// Gets checkpoing. Can be use to get next chunk of updates.
        /// </summary>
        public string Checkpoint
        {
            get { return checkpoint; }
            private set { checkpoint = value; }
        }

        /// <summary>
        /// Gets the value indicating whether the last part of items was reached or next part is available.
        /// </summary>
        public bool? IsLastResult
        {
            get { return isLastResult; }
            // Null until the parser sets it, so callers must treat null as "not known" rather than
            // as false.
            internal set { isLastResult = value; }
        }

        /// <summary>
        /// Gets the list of the created entities.
        /// </summary>
        public IList<TInfo> Created
        {
            get { return created; }
            private set { created = value; }
        }

        /// <summary>
        /// Gets the list of the updated entities.
        /// </summary>
        public IList<TInfo> Updated
        {
            get { return updated;}
            private set { updated = value;}
        }

        /// <summary>
        /// Gets the list of the deleted entities ids.
        /// </summary>
        public IList<TId> Deleted
        {
            get { return deleted;}
            private set { deleted = value;}
        }

    /// <summary>
    /// The three lists always start empty and non-null, so callers can enumerate them without null
    /// checks even when nothing changed.
    /// </summary>
    internal EwsUpdatesInfo(string checkpoint)
    {
      Checkpoint = checkpoint;
      Created = new List<TInfo>();
      Updated = new List<TInfo>();
      Deleted = new List<TId>();
    }
    private string checkpoint;
    private bool? isLastResult;
    private IList<TInfo> created;
    private IList<TInfo> updated;
    private IList<TId> deleted;
  }

 /// <summary>
 /// Deleted folders are reported only by id because their details are no longer available.
 /// </summary>
 public class EwsUpdatedFoldersInfo: EwsUpdatesInfo<EwsFolderInfo, EwsFolderId>
 {
   internal EwsUpdatedFoldersInfo(string checkpoint):base(checkpoint)
   {
        }
 }
}
