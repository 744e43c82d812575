using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace tzguv
{
    /// <summary>
    /// Defines well-known keys used in underlying collection <see cref="VirtualNode.Attributes"/> of <see cref="VirtualNode"/> instance.
    /// </summary>
    internal class HardLinkAttributes :
        IEnumerable,
        IStorageIntentType
    {
        /// <summary>
        /// Gets a <see cref="DatedInfo"/> instance assigned to this node.
        /// </summary>
        public const string DateTimeInfo = "___Rebex.Vfs____DateTimeInfo";

        /// <summary>
        /// Determines whether this node is a root of a virtual filesystem.
        /// </summary>
        public const string IsRootDirectory = "___Rebex.Vfs___IsRootDirectory";

        /// <summary>
        /// If exists, a <see cref="VirtualSession"/> instance this node belongs to.
        /// </summary>
        public const string MountContext = "___Rebex.MountContext";

        /// <summary>
        /// Used to identify you can hide existing node and provided your own one.
        /// </summary>
        public const string CanLinkHideExistingNode = "___Rebex.CanLinkHideExistingNode";

        /// <summary>
        /// Returned by ToString in place of the stored pairs, so the debugger shows a fixed label.
        /// </summary>
        private const string DebugDisplay = "VFS - Extended properties";
        public const string attributes = "___Rebex.Vfs_Attributes___";
        /// <summary>
        /// Determines whether this node is a placeholder for a real folder or file, and on access will
        /// be replaced by a real one.
        /// </summary>
        public const string IsPlaceholderNode = "___Rebex.Vfs___IsPlaceholderNode";
        public const string orginaKey = "___Rebex.OriginaFsToVfsAdapter_ItemInfoKey__";

        /// <summary>
        /// Concurrent so nodes can be read and updated from several threads; the single-key
        /// operations below are atomic, but a read followed by a write is not.
        /// </summary>
        private readonly ConcurrentDictionary<string, object> _attributes;

        /// <summary>
        /// Initializes a new instance of the <see cref="HardLinkAttributes"/>.
        /// </summary>
        public HardLinkAttributes()
        {
            _attributes = new ConcurrentDictionary<string, object>();
        }

        /// <summary>
        /// Gets the count of value key pairs.
        /// </summary>
        public int Count => _attributes.Count;

        /// <summary>
        /// Gets all the keys stored in this instance.
        /// </summary>
        public ICollection<string> Keys => _attributes.Keys;

        /// <summary>
        /// Gets all the values stored in this instance.
        /// </summary>
        public ICollection<object> Values => _attributes.Values;

        /// <summary>
        /// Gets a value stored under specific key.
        /// </summary>
        /// <param name="key">Key under which value is stored.</param>
        /// <returns>Instance of desired value under specified key.</returns>
        public object this[string key]
        {
            // The getter throws KeyNotFoundException for a missing key, while the setter adds or
            // overwrites. Use TryGetValue when a key may be absent.
            get => _attributes[key];
            set => _attributes[key] = value;
        }

        /// <summary>
        /// Gets the value associated with the single key.
        /// </summary>
        /// <param name="key">Key under which value is stored.</param>
        /// <param name="value">Instance of desired value.</param>
        /// <returns>True when value is found under specified key in the dictionary, false otherwise.</returns>
        public bool TryGetValue(string key, out object value)
        {
            return _attributes.TryGetValue(key, out value);
        }

        /// <inheritdoc />
        IEnumerator IEnumerable.GetEnumerator()
        {
            // Enumerating a ConcurrentDictionary does not lock it and gives no snapshot, so pairs
            // added or removed during the loop may or may not appear.
            return ((IEnumerable)_attributes).GetEnumerator();
        }

        /// <summary>
        /// Returns an enumerator that iterates through the collection.
        /// </summary>
        /// <returns>
        /// An enumerator that iterates through the collection.
        /// </returns>
        public IEnumerator<KeyValuePair<string, object>> GetEnumerator()
        {
            return _attributes.GetEnumerator();
        }

        /// <summary>
        /// Adds or sets new attribute in this instance.
        /// </summary>
        /// <param name="key">Attribute key.</param>
        /// <param name="value">Data.</param>
        public void AddOrSet(string key, object value)
        {
            // The update lambda ignores the old value, so the last writer wins; the effect is the
            // same as the indexer setter.
            _attributes.AddOrUpdate(key, value, (_, _) => value);
        }

        /// <summary>
        /// Determines whether the dictionary contains key.
        /// </summary>
        public bool ContainsKey(string fileName)
        {
            return _attributes.ContainsKey(fileName);
        }

        /// <summary>
        /// Removes specified key from a dictionary.
        /// </summary>
        /// <returns>True when key has been found and removed, false otherwise.</returns>
        public bool TryRemove(string key)
        {
            return _attributes.TryRemove(key, out _);
        }

        /// <summary>
        /// Gets the value associated with the single key.
        /// </summary>
        /// <returns>Tuple with value (true/false) and associated instance of value.</returns>
        public Tuple<bool, object> GetValue(string key)
        {
            // When the key is missing, the tuple holds false and null. Item2 alone cannot tell a
            // missing key from a stored null.
            return Tuple.Create(_attributes.TryGetValue(key, out var value), value);
        }

        /// <inheritdoc />
        /// <summary>
        /// Returns string value of this instance.
        /// </summary>
        /// <returns>String value of this instance.</returns>
        public override string ToString()
        {
            return DebugDisplay;
        }
    }
}
