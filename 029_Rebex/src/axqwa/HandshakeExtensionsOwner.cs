/*
 * Keeps a handshake message's extensions in insertion order, keyed by ExtensionType so that each
 * type appears at most once. It caches the summed wire size of all extensions and recomputes it
 * when the count changes, or after Replace or Clear has dropped the cache. Owners taken from the
 * shared pool through GetFromPool are detached first and return themselves to that pool on
 * Dispose, guarded by a ReferenceTracker. An owner built with the public constructor is never
 * pooled. Empty offers a shared collection with no extensions.
 */
namespace axqwa
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Rebex;
	using Rebex.Net;
	using Rebex.Net.Tls13;

	internal class HandshakeExtensionsOwner :
		IndexedDictionary<ExtensionType, Extension>,
		IHandshakeExtensionsCollection,
		IDisposable
	{
		/*
		 * Constants.
		 */

		public const string ExceptionExtensionAlreadyExists = "HandshakeExtensionsOwner - Extension {0} could not be added to extension collection. Check that the handshake message contains only one extension of the same type.";

		private const string ExceptionExtensionDoesntExist = "Could not find to be replaced extension.";

		private const int OptimalSize = 50;


		/*
		 * Fields.
		 */

		private readonly ObjectPool<HandshakeExtensionsOwner> objectPool;

		/// <summary>
		/// One shared empty collection whose members do nothing.
		/// </summary>
		private static readonly IHandshakeExtensionsCollection empty = new NullHandshakeExtensions();

		/// <summary>
		/// Owners made by the pool keep a reference to this pool, which lets Dispose give them
		/// back.
		/// </summary>
		private static readonly ObjectPool<HandshakeExtensionsOwner> pool =
			new ObjectPool<HandshakeExtensionsOwner>(OptimalSize, () => new HandshakeExtensionsOwner(pool));

		/// <summary>
		/// Null means the total size has not been computed since the last invalidation.
		/// </summary>
		private int? cachedSize;

		/// <summary>
		/// The extension count at the time cachedSize was computed; a different count marks the
		/// cache stale.
		/// </summary>
		private int cachedSizeListLastIndex;

		private ReferenceTracker reference;


		/*
		 * Initialization.
		 */

		public HandshakeExtensionsOwner()
			: base()
		{
			reference = new ReferenceTracker();
		}

		private HandshakeExtensionsOwner(
			ObjectPool<HandshakeExtensionsOwner> objectPool)
			: this()
		{
			this.objectPool = objectPool;
		}


		public IEnumerable<Extension> Extensions => Values;

		/// <summary>
		/// The most recently added extension, found by index, or None when the collection is empty.
		/// </summary>
		public Optional<Extension> LastOrDefault =>
			base.Count == 0
				? Optional<Extension>.None
				: (Optional<Extension>)GetEntryAt(base.Count - 1).Value;


		public new int Count => base.Count;

		/// <summary>
		/// Returns empty collection of extensions.
		/// </summary>
		public static IHandshakeExtensionsCollection Empty => empty;


		/*
		 * Methods.
		 */

		public Optional<Extension> TryGet(ExtensionType extensionType)
		{
			Extension value;

			return TryGetValue(extensionType, out value)
				? (Optional<Extension>)value
				: Optional<Extension>.None;
		}

		public int GetTotalExtensionLength()
		{
			// Adding changes the count and so refreshes the cache. Replace keeps the count the
			// same, so it clears the cache itself.
			if (cachedSize == null || cachedSizeListLastIndex != Count) {
				cachedSizeListLastIndex = Count;
				cachedSize = GetExtensionDataSum();
			}

			return cachedSize.Value;
		}

		public bool Contains(ExtensionType extensionType) => ContainsKey(extensionType);

		/// <summary>
		/// Replace an item in the extensions collection. 
		/// </summary>
		/// <exception cref="ArgumentException">If the extension does not exist this exception is thrown.</exception>
		public void Replace(Extension extension)
		{
			// The cache is dropped even when the type is missing and the method throws.
			InvalidateCache();
			var index = IndexOfKey(extension.extensionType);
			if (index == -1) {
				throw new ArgumentException(ExceptionExtensionDoesntExist);
			}

			SetAt(index, extension);
		}

		/// <summary>
		/// Only drops the cached size; the entries stay until Dispose calls the base Clear.
		/// </summary>
		public new void Clear() => InvalidateCache();

		/// <summary> Adds an item to the extensions collection. </summary>
		/// <exception cref="ArgumentException">
		/// If the extension collection already contains the extension, this exception
		/// is thrown.
		/// </exception>
		public void Add(Extension extension)
		{
			base.Add(extension.extensionType, extension);
		}

		public void AddChecked(Extension extension)
		{
			try {
				// A duplicate type surfaces as a Tls13SemanticException naming the type, with the
				// original error as its inner exception.
				base.Add(extension.extensionType, extension);
			} catch (ArgumentException argumentException) {
				throw new Tls13SemanticException(
					string.Format(
						ExceptionExtensionAlreadyExists,
						extension.extensionType
					),
					argumentException
				);
			}
		}

		public void Detach()
		{
			// Clears the cache and resets the reference tracker, so a rented owner starts fresh.
			cachedSize = default(int?);
			reference.Reset();
		}

		public void Dispose()
		{
			// An owner that is still in use is left intact.
			if (reference.isInUse) {
				return;
			}

			if (reference.TryReturn()) {
				base.Clear();

				// Owners built with the public constructor have no pool and are only cleared.
				// Pooled owners go back only while pooling is enabled.
				if (!(objectPool is null) && RebexConfiguration.EnablePooling) {
					objectPool.Return(this);
				}
			}
		}

		/// <summary> Extensions pool usage. </summary>
		public static HandshakeExtensionsOwner GetFromPool()
		{
			var owner = pool.Rent();
			owner.Detach();
			return owner;
		}

		private int GetExtensionDataSum()
		{
			var sum = 0;

			using (var enumerator = Values.GetEnumerator()) {
				while (enumerator.MoveNext()) {
					var item = enumerator.Current;
					sum += item.GetTotalExtensionSize();
				}
			}

			return sum;
		}

		private void InvalidateCache() => cachedSize = null;


		/*
		 * Private classes.
		 */

		private class NullHandshakeExtensions : IHandshakeExtensionsCollection, IDisposable
		{
			public IEnumerable<Extension> Extensions => Enumerable.Empty<Extension>();

			public Optional<Extension> LastOrDefault => Optional<Extension>.None;

			public int Count => 0;

			public Optional<Extension> TryGet(ExtensionType extensionType) => Optional<Extension>.None;

			public int GetTotalExtensionLength() => 0;

			public bool Contains(ExtensionType extensionType) => false;

			public void Replace(Extension extension)
			{
			}

			public void Clear()
			{
			}

			public void Dispose()
			{
			}
		}
	}
}
