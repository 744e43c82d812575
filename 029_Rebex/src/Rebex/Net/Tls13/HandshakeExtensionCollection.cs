/*
 * An insertion-ordered map from extension type to extension, allowing one extension per type, that
 * serves as an extension owner and can be pooled. Get takes an instance from the shared pool and
 * calls InvalidateObject, which drops the cached length and raises the disposal gate. Dispose
 * returns early when the gate is open or Decrease returns false; otherwise it clears the entries
 * and hands pool-created instances back to the pool when pooling is enabled. The total encoded
 * length is cached and recomputed after the count changes or after Replace or Update resets it.
 * Empty is a shared owner with no extensions whose mutators do nothing.
 */
namespace Rebex.Net.Tls13
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	internal class HandshakeExtensionCollection : OrderedDictionary<HandshakeExtensionType, HandshakeExtension>, IHandshakeExtensionsOwner, IDisposable
	{
		public const string FailedToAddExtensionOwnerExtension = "HandshakeExtensionsOwner - Extension {0} could not be added to extension collection. Check that the handshake message contains only one extension of the same type.";
		private const string FailedToReplaceExtensionOwnerExtension = "Could not find to be replaced extension.";
		private const int InitialNumberOfExpectedExtensions = 50;

		private readonly ObjectPool<HandshakeExtensionCollection> objectPool;

		private static readonly IHandshakeExtensionsOwner EmptyHandshakeOwner = new NilHandshakeExtensionsOwner();
		/// <summary>
		/// The factory passes Pool itself so that each pooled instance knows where to return;
		/// instances made by the public constructor have no pool and are never released.
		/// </summary>
		private static readonly ObjectPool<HandshakeExtensionCollection> Pool = new ObjectPool<HandshakeExtensionCollection>(InitialNumberOfExpectedExtensions, () => new HandshakeExtensionCollection(Pool));

		/// <summary>
		/// Valid only while cachedExtensionsCount equals Count.
		/// </summary>
		private int? cachedExtensionsLength;
		private int cachedExtensionsCount;
		private Flag disposalGate;

		public HandshakeExtensionCollection()
		{
			this.disposalGate = new Flag();
		}

		private HandshakeExtensionCollection(ObjectPool<HandshakeExtensionCollection> objectPool)
		{
			this.objectPool = objectPool;
			this.disposalGate = new Flag();
		}

		public IEnumerable<HandshakeExtension> HandshakeExtensions
		{
			get { return this.Values; }
		}

		public Optional<HandshakeExtension> LastHandshakeExtensionOrNil
		{
			get
			{
				if (this.Count == 0)
				{
					return Optional<HandshakeExtension>.Nil;
				}

				// Returns the most recently inserted extension, since the dictionary keeps
				// insertion order.
				return this.GetEntryAt(this.Count - 1).Value;
			}
		}

		public int HandshakeExtensionsCount
		{
			get { return this.Count; }
		}

		public static IHandshakeExtensionsOwner Empty
		{
			get { return EmptyHandshakeOwner; }
		}

		public Optional<HandshakeExtension> GetHandshakeExtensionByTypeOrDefault(HandshakeExtensionType type)
		{
			HandshakeExtension extension;
			if (!this.TryGetValue(type, out extension))
			{
				return Optional<HandshakeExtension>.Nil;
			}

			return extension;
		}

		public int HandshakeExtensionsLength()
		{
			// A change in count is the only change detected automatically. Edits to an existing
			// extension's content leave Count unchanged, so UpdateHandshakeExtensions or
			// ReplaceHandshakeExtension must be called to drop the stale length.
			if (this.cachedExtensionsLength.HasValue && this.cachedExtensionsCount == this.Count)
			{
				return this.cachedExtensionsLength.Value;
			}

			this.cachedExtensionsCount = this.Count;

			this.cachedExtensionsLength = this.ComputeLength();

			return this.cachedExtensionsLength.Value;
		}

		public bool HasHandshakeExtensionType(HandshakeExtensionType type)
		{
			return this.ContainsKey(type);
		}

		public void ReplaceHandshakeExtension(HandshakeExtension extension)
		{
			// The cache is cleared before the lookup, so it is cleared even when the replacement
			// then throws.
			this.ResetCachedLength();

			int index = this.IndexOf(extension.Type);

			if (index == -1)
			{
				throw new ArgumentException(FailedToReplaceExtensionOwnerExtension);
			}

			// The new extension takes the old one's position, which preserves the wire order.
			this.SetValueAt(index, extension);
		}

		public void UpdateHandshakeExtensions()
		{
			this.ResetCachedLength();
		}

		public void AddWithoutTypeCheck(HandshakeExtension extension)
		{
			// Any exception from Add, such as one for a duplicate type, propagates unchanged.
			this.Add(extension.Type, extension);
		}

		public void AddWithTypeCheck(HandshakeExtension extension)
		{
			try
			{
				this.Add(extension.Type, extension);
			}
			catch (ArgumentException e)
			{
				// The ArgumentException from Add, for example on a repeated type, becomes a
				// Tls13SemanticException naming the type, with the original as inner exception.
				string message = StringTools.Format(FailedToAddExtensionOwnerExtension, extension.Type);
				throw new Tls13SemanticException(message, e);
			}
		}

		public void InvalidateObject()
		{
			this.cachedExtensionsLength = null;
			this.disposalGate.Increase();
		}

		public void Dispose()
		{
			if (this.disposalGate.IsOpen || !this.disposalGate.Decrease())
			{
				return;
			}

			// Entries are cleared before release so that a reused instance starts out empty.
			this.Clear();

			if (this.objectPool != null && ObjectPool.IsEnabled)
			{
				((IObjectPool<HandshakeExtensionCollection>)this.objectPool).Release(this);
			}
		}

		public static HandshakeExtensionCollection Get()
		{
			var handshakeExtensions = ((IObjectPool<HandshakeExtensionCollection>)Pool).Retrieve();
			// Invalidating after retrieval discards any length cached during the instance's
			// previous use.
			handshakeExtensions.InvalidateObject();

			return handshakeExtensions;
		}

		private int ComputeLength()
		{
			int length = 0;

			foreach (var extension in this.Values)
			{
				length += extension.GetLength();
			}
			return length;
		}

		private void ResetCachedLength()
		{
			this.cachedExtensionsLength = null;
		}

		private class NilHandshakeExtensionsOwner : IHandshakeExtensionsOwner, IDisposable
		{
			public IEnumerable<HandshakeExtension> HandshakeExtensions
			{
				get { return Enumerable.Empty<HandshakeExtension>(); }
			}

			public Optional<HandshakeExtension> LastHandshakeExtensionOrNil
			{
				get { return Optional<HandshakeExtension>.Nil; }
			}

			public int HandshakeExtensionsCount
			{
				get { return 0; }
			}

			public Optional<HandshakeExtension> GetHandshakeExtensionByTypeOrDefault(HandshakeExtensionType type)
			{
				return Optional<HandshakeExtension>.Nil;
			}

			public int HandshakeExtensionsLength()
			{
				return 0;
			}

			public bool HasHandshakeExtensionType(HandshakeExtensionType type)
			{
				return false;
			}

			public void ReplaceHandshakeExtension(HandshakeExtension extension)
			{
			}

			public void UpdateHandshakeExtensions()
			{
			}

			public void Dispose()
			{
			}
		}
	}
}
