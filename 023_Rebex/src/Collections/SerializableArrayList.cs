using System;
using System.Collections;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Collections
{
  /// <summary>
  /// Enhanced <see cref="ArrayList"/> with serialization support.
  /// </summary>
  [Serializable]
  internal sealed class SerializableArrayList : ArrayList, ISerializable
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="SerializableArrayList"/> class.
    /// </summary>
    public SerializableArrayList()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SerializableArrayList"/> class.
    /// </summary>
    /// <param name="info">The information.</param>
    /// <param name="context">The context.</param>
    /// <exception cref="System.ArgumentNullException">info</exception>
    private SerializableArrayList(SerializationInfo info, StreamingContext context)
    {
      if (info == null)
      {
        throw new ArgumentNullException(nameof(info));
      }

      // Entry names are not read; items are appended in the order the info enumerates them.
      var en = info.GetEnumerator();
      while (en.MoveNext())
      {
        var item = en.Current;
        Add(item.Value);
      }
    }

    /// <summary>
    /// Populates the <see cref="SerializationInfo" /> with the data needed to serialize the target object.
    /// </summary>
    /// <param name="info">The <see cref="SerializationInfo" /> to populate with data.</param>
    /// <param name="context">The destination (see <see cref="StreamingContext" />) for this serialization.</param>
    /// <exception cref="System.ArgumentNullException">info</exception>
    [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
    void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
    {
      if (info == null)
      {
        throw new ArgumentNullException(nameof(info));
      }

      int index = 0;
      foreach (var item in this)
      {
        // Each item is stored under its zero-based position as an invariant-culture name ("0",
        // "1", ...), which keeps every name unique.
        info.AddValue(index.ToString(CultureInfo.InvariantCulture), item);
        index++;
      }
    }
  }
}
