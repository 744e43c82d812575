/*
 * Declares file-system notification events for deletion, directory and file creation, opening and
 * closing, property changes, moves, copies and renames, with custom add and remove accessors. Each
 * accessor hands UpdateHandler a per-event storage field by reference, the subscriber, and a flag
 * for subscribing or unsubscribing. UpdateHandler swaps in a combined or reduced invocation list
 * through an atomic compare-and-swap loop. Concurrent subscriptions from several threads are
 * therefore neither lost nor applied twice.
 */
namespace Rebex.IO.FileSystem.Internal {
  using System;
  using System.Threading;
  internal abstract partial class FileSystemBase {
    /// <summary>
    /// Each event has its own storage field, so subscribing here leaves every other event's
    /// subscriber list untouched.
    /// </summary>
    public event EventHandler<FileSystemEventArgs<Tuple<FileSystemPath, bool>>> DeletedHandler {
      add { UpdateHandler(ref k, value, true); }
      remove { UpdateHandler(ref k, value, false); }
    }
    public event EventHandler<FileSystemEventArgs<Tuple<FileSystemPath, bool>>> DeletingHandler {
      add { UpdateHandler(ref l, value, true); }
      remove { UpdateHandler(ref l, value, false); }
    }
    public event EventHandler<FileSystemOperationEventArgs<FileSystemPath>> CreatingDirectoryHandler {
      add { UpdateHandler(ref m, value, true); }
      remove { UpdateHandler(ref m, value, false); }
    }
    public event EventHandler<FileSystemEventArgs<FileSystemPath>> CreatedDirectoryHandler {
      add { UpdateHandler(ref n, value, true); }
      remove { UpdateHandler(ref n, value, false); }
    }
    public event EventHandler<FileSystemEventArgs<FileSystemPath>> CreatedFileHandler {
      add { UpdateHandler(ref o, value, true); }
      remove { UpdateHandler(ref o, value, false); }
    }
    public event EventHandler<FileSystemOperationEventArgs<Tuple<string, FileSystemPath>>> CreatingFileHandler {
      add { UpdateHandler(ref p, value, true); }
      remove { UpdateHandler(ref p, value, false); }
    }
    public event EventHandler<FileSystemEventArgs<Tuple<string, FileSystemPath>>> OpenedFileHandler {
      add { UpdateHandler(ref q, value, true); }
      remove { UpdateHandler(ref q, value, false); }
    }
    public event EventHandler<FileSystemEventArgs<FileSystemPath>> ClosingFileHandler {
      add { UpdateHandler(ref r, value, true); }
      remove { UpdateHandler(ref r, value, false); }
    }
    public event EventHandler<FileSystemOperationEventArgs<FileSystemPath>> ClosedFileHandler {
      add { UpdateHandler(ref s, value, true); }
      remove { UpdateHandler(ref s, value, false); }
    }
    public event EventHandler<FileSystemEventArgs<Tuple<FileSystemPath, FileSystemInformation>>> FileProperyChangedHandler {
      add { UpdateHandler(ref t, value, true); }
      remove { UpdateHandler(ref t, value, false); }
    }
    public event EventHandler<FileSystemEventArgs<Tuple<FileSystemPath, FileSystemInformation>>> FilePropertyChangingHandler {
      add { UpdateHandler(ref u, value, true); }
      remove { UpdateHandler(ref u, value, false); }
    }

    /// <summary>
    /// The events that share an argument type still store subscribers separately, so a handler
    /// added to MovingHandler is not called for RenamingHandler.
    /// </summary>
    public event EventHandler<FileSystemOperationEventArgs<Tuple<FileSystemPath, FileSystemPath>>> MovingHandler {
      add { UpdateHandler(ref v, value, true); }
      remove { UpdateHandler(ref v, value, false); }
    }
    public event EventHandler<FileSystemEventArgs<Tuple<FileSystemInformation, FileSystemPath, FileSystemPath>>> CopyingHandler {
      add { UpdateHandler(ref w, value, true); }
      remove { UpdateHandler(ref w, value, false); }
    }
    public event EventHandler<FileSystemEventArgs<Tuple<FileSystemPath, FileSystemPath>>> MovedHandler {
      add { UpdateHandler(ref x, value, true); }
      remove { UpdateHandler(ref x, value, false); }
    }
    public event EventHandler<FileSystemOperationEventArgs<Tuple<FileSystemPath, FileSystemPath>>> RenamingHandler {
      add { UpdateHandler(ref y, value, true); }
      remove { UpdateHandler(ref y, value, false); }
    }
    public event EventHandler<FileSystemEventArgs<Tuple<FileSystemPath, FileSystemPath>>> RenamedHandler {
      add { UpdateHandler(ref z, value, true); }
      remove { UpdateHandler(ref z, value, false); }
    }
    public event EventHandler<FileSystemEventArgs<Tuple<FileSystemPath, FileSystemPath>>> CopiedHandler {
      add { UpdateHandler(ref aa, value, true); }
      remove { UpdateHandler(ref aa, value, false); }
    }

    public event EventHandler<FileSystemOperationEventArgs<FileSystemPath>> CreatingHandler {
      add { UpdateHandler(ref ab, value, true); }
      remove { UpdateHandler(ref ab, value, false); }
    }
    public event EventHandler<FileSystemEventArgs<FileSystemPath>> CreatedHandler {
      add { UpdateHandler(ref ac, value, true); }
      remove { UpdateHandler(ref ac, value, false); }
    }
    public event EventHandler<FileSystemEventArgs<FileSystemPath>> ChangedHandler {
      add { UpdateHandler(ref ad, value, true); }
      remove { UpdateHandler(ref ad, value, false); }
    }
    public event EventHandler<FileSystemOperationEventArgs<Tuple<FileSystemPath, NodeContent>>> OpeningHandler {
      add { UpdateHandler(ref ae, value, true); }
      remove { UpdateHandler(ref ae, value, false); }
    }
    public event EventHandler<FileSystemEventArgs<Tuple<FileSystemPath, NodeContent>>> OpenedHandler {
      add { UpdateHandler(ref af, value, true); }
      remove { UpdateHandler(ref af, value, false); }
    }
    public event EventHandler<FileSystemEventArgs<FileSystemPath>> ClosedHandler {
      add { UpdateHandler(ref ag, value, true); }
      remove { UpdateHandler(ref ag, value, false); }
    }
    public event EventHandler<FileSystemOperationEventArgs<Tuple<FileSystemPath, NodeAttributes>>> CreatedWithAttributesHandler {
      add { UpdateHandler(ref ah, value, true); }
      remove { UpdateHandler(ref ah, value, false); }
    }

    /// <summary>
    /// Atomically replaces the delegate in field with one that has value added or removed, retrying
    /// until no other thread changed the field in between. T is constrained to class, so the casts
    /// go through object to reach Delegate.
    /// </summary>
    private static void UpdateHandler<T>(ref T field, T value, bool adding) where T : class {
      // This is the snapshot that the first swap attempt compares against.
      T current = field;
      T previous;
      // Suppose the field holds A while one thread adds B and another adds C. One swap succeeds
      // with A+B. The other returns A+B, which differs from its snapshot A, so it loops and builds
      // A+B+C.
      do {
        previous = current;
        // Combine with a null snapshot yields value alone, and Remove of the only subscriber
        // yields null. Removing a delegate that is not in the list yields the list unchanged, so
        // the swap then writes back the same value.
        Delegate updated = adding
          ? Delegate.Combine((Delegate)(object)previous, (Delegate)(object)value)
          : Delegate.Remove((Delegate)(object)previous, (Delegate)(object)value);
        // The field is written only if it still equals the snapshot. The returned value is the
        // field's actual content and becomes the next snapshot when the swap fails.
        current = Interlocked.CompareExchange(ref field, (T)(object)updated, previous);
      } while (current != previous);
    }
  }
}
