using System;

namespace Rebex.FileSystem;

/// <summary>
/// Base class for file system events arguments.
/// </summary>
public abstract class FileSystemEventArgs : EventArgs
{
	internal FileSystemEventArgs()
	{
	}

	/// <summary>
	/// Gets a value indicating whether the event was canceled.
	/// </summary>
	internal bool IsCancelable { get; private set; }

	/// <summary>
	/// Gets the native data of the event if the event was canceled.
	/// </summary>
	/// <returns>The native data or null.</returns>
	internal virtual XPlainModelEventData XPlainModelEvent()
	{
	    // Native data is produced only after a handler has marked the event. Otherwise null tells
	    // the caller that nothing was changed.
	    return IsCancelable ? XToNative() : null;
	}

	/// <summary>
	/// Marks the event as canceled.
	/// </summary>
	public void Cancel()
	{
	    SetCanceled();
	}

	/// <summary>
	/// Set the event cancellation indicator.
	/// </summary>
	internal void SetCanceled()
	{
	    // Every public setter in the derived classes calls this. Assigning a writable value
	    // therefore marks the event, even if the value is unchanged.
	    IsCancelable = true;
	}

	/// <summary>
	/// Converts this event to native data.
	/// </summary>
	/// <returns>The data containing the native data.</returns>
	internal virtual XPlainModelEventData XToNative()
	{
	    return null;
	}

	internal class XPlainModelEventData
	{
		public static VfsDataHolder<T> FromValue<T>(T value)
		{
			return new VfsDataHolder<T> { Value = value };
		}
	}

	internal class VfsDataHolder<T> : XPlainModelEventData
	{
		public T Value { get; set; }

		public static implicit operator T (VfsDataHolder<T> vfsHolder)
		{
			// A null holder converts to default(T), so callers can read an absent result without
			// checking for null.
			return vfsHolder == null ? default (T) : vfsHolder.Value;
		}
	}
}
