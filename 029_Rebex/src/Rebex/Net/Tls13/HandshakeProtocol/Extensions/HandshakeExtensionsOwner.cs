/*
 * Keeps a message's extensions in insertion order, keyed by type, so each type can appear only
 * once. It also sums their TLS lengths and caches the result. Instances from Create come from a
 * shared pool of up to 50 and go back to it, cleared, on Dispose; instances from the public
 * constructor are never pooled. The cached total is reused while the extension count is unchanged;
 * ReplaceExtension and NotifyExtensionChanged discard it when content changes without a change in
 * count. Empty returns a shared owner that has no extensions and ignores every change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Rebex.AsyncHelpers;
using Rebex.Net.Tls13.Utils;
using Rebex.Utils;
using Rebex.Utils.Functional;
using Rebex.Utils.Pool;
using ExtensionType = global::ollck.ExtensionType;

namespace Rebex.Net.Tls13.HandshakeProtocol.Extensions
{
    internal class HandshakeExtensionsOwner : OrderedDictionary<ExtensionType, Extension>,
        IHandshakeExtensionsOwner, IDisposable
    {
        public const string EXTENSION_DUPLICATE_ERROR = "HandshakeExtensionsOwner - Extension {0} could not be added to extension collection. Check that the handshake message contains only one extension of the same type.";

        private const string COULD_NOT_FIND_TO_BE_REPLACED_EXTENSION_ERROR = "Could not find to be replaced extension.";

        private const int MAX_OBJECT_POOL_SIZE = 50;

        private static IHandshakeExtensionsOwner _empty = new EmptyOwner();

        private readonly DefaultPool<HandshakeExtensionsOwner> _objectPool;

        /// <summary>
        /// The factory refers to this same field, so each instance the pool creates is tied to the
        /// shared pool it returns to.
        /// </summary>
        private static DefaultPool<HandshakeExtensionsOwner> _sharedPool = new DefaultPool<HandshakeExtensionsOwner>(
            MAX_OBJECT_POOL_SIZE,
            () => new HandshakeExtensionsOwner(_sharedPool));

        private int? _tlsVectorLength;
        /// <summary>
        /// Count at the time of the last sum; a different count forces a recompute even if the
        /// cache is set.
        /// </summary>
        private int _lastExtensionCountWhenTlsLengthWasCalculated;

        private OnOffSwitch _disposeCalled;

        public HandshakeExtensionsOwner() { _disposeCalled = new OnOffSwitch(); }

        private HandshakeExtensionsOwner(DefaultPool<HandshakeExtensionsOwner> objectPool)
        {
            _objectPool = objectPool;
            _disposeCalled = new OnOffSwitch();
        }

        public IEnumerable<Extension> Extensions => Values;

        public Optional<Extension> LastExtension
        {
            get { return Count != 0 ? (Optional<Extension>) GetAt(Count - 1).Value : Optional<Extension>.None; }
        }

        public int ExtensionsCount => Count;

        public static IHandshakeExtensionsOwner Empty => _empty;

        public Optional<Extension> GetExtension(ExtensionType extensionType)
        {
            return TryGetValue(extensionType, out var extension)
                ? (Optional<Extension>) extension
                : Optional<Extension>.None;
        }

        /// <summary>
        /// Example: extensions of 8 and 16 bytes give 24; adding a third makes the count differ, so
        /// the sum is redone.
        /// </summary>
        public int GetExtensionsTlsVectorLength()
        {
            if (_tlsVectorLength.HasValue && _lastExtensionCountWhenTlsLengthWasCalculated == ExtensionsCount)
                return _tlsVectorLength.Value;

            _lastExtensionCountWhenTlsLengthWasCalculated = ExtensionsCount;
            _tlsVectorLength = getExtensionsTlsVectorLength();
            return _tlsVectorLength.Value;
        }

        public bool HasExtension(ExtensionType extensionType)
        {
            return ContainsKey(extensionType);
        }

        public void ReplaceExtension(Extension extension)
        {
            // The cache is cleared first, even if the lookup below then fails.
            resetTlsVectorLength();

            var idx = IndexOf(extension.ExtensionType);
            if (idx == -1) throw new ArgumentException(COULD_NOT_FIND_TO_BE_REPLACED_EXTENSION_ERROR);
            // SetAt keeps the replaced extension's position in the order.
            SetAt(idx, extension);
        }

        public void NotifyExtensionChanged()
        {
            resetTlsVectorLength();
        }

        public void AddExtension(Extension extension)
        {
            Add(extension.ExtensionType, extension);
        }

        public void AddExtensionChecked(Extension extension)
        {
            try
            {
                Add(extension.ExtensionType, extension);
            }
            catch (ArgumentException e)
            {
                // Add reports a duplicate type as ArgumentException, which is rethrown as a
                // semantic protocol error that names the type.
                throw new Tls13SemanticException(StringUtil.Format(EXTENSION_DUPLICATE_ERROR, extension.ExtensionType),
                    e);
            }
        }

        public void ReInit()
        {
            // Clears the cached length left from a previous rental and rearms the dispose switch
            // so the next Dispose runs again.
            _tlsVectorLength = default(int?);
            _disposeCalled.Off();
        }

        public void Dispose()
        {
            // Returns early if Dispose has already run since construction or the last ReInit, so
            // an instance is not cleared or pooled twice.
            if (_disposeCalled.IsOn || !_disposeCalled.On()) return;
            Clear();
            // The instance is returned only when it was created by the pool and pooling is
            // switched on; callers must not use it afterwards.
            if (_objectPool != null && Tls13FeatureToggles.UsePooledResources)
                _objectPool.Return(this);
        }

        public static HandshakeExtensionsOwner Create()
        {
            // Pooled instances may carry state from earlier use, so ReInit runs before one is
            // handed out.
            var clientHelloExtensions = _sharedPool.Rent();
            clientHelloExtensions.ReInit();

            return clientHelloExtensions;
        }

        private int getExtensionsTlsVectorLength()
        {
            var extensionsVectorTlsLength = 0;

            foreach (var extension in Values)
                extensionsVectorTlsLength += extension.GetTlsLength();

            return extensionsVectorTlsLength;
        }

        private void resetTlsVectorLength() { _tlsVectorLength = default(int?); }

        /// <summary>
        /// ReplaceExtension here does nothing, unlike the real owner, which throws for an absent
        /// type.
        /// </summary>
        private class EmptyOwner : IHandshakeExtensionsOwner, IDisposable
        {
            public IEnumerable<Extension> Extensions => Enumerable.Empty<Extension>();

            public Optional<Extension> LastExtension => Optional<Extension>.None;

            public int ExtensionsCount => default(int);

            public Optional<Extension> GetExtension(ExtensionType extensionType) { return Optional<Extension>.None; }

            public int GetExtensionsTlsVectorLength() { return default(int); }

            public bool HasExtension(ExtensionType extensionType) { return false; }
            
            public void ReplaceExtension(Extension extension) { }

            public void NotifyExtensionChanged() { }

            public void Dispose() { }
        }
    }
}
