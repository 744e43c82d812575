using System;
using System.Collections.Generic;

namespace Rebex.Net
{
    /// <summary>
    /// Represents a strongly typed enumerator that wraps PathElement  path element enumerator and returns value
    /// of PathElement.SourcePath in Current property.
    /// </summary>
    /// <remarks>
    /// The default constructor sets the initial state of an enumerator to the position before the first element of the collection.
    /// </remarks>
    /// <seealso cref="Rebex.Net.PathElement"/>
    /// <seealso cref="System.Collections.IEnumerator"/>
    internal class PathEnumerator : IEnumerator<string>
    {
        #region Fields

        // Collection of path elements to enumerate
        private IEnumerator<PathElement> _enumerator;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the PathEnumerator class.
        /// </summary>
        /// <param name="enumerator">Enumerator that enumerates collection of path elements.</param>
        /// <remarks>
        /// The default constructor sets the initial state of an enumerator to the position before the first element of the collection.
        /// </remarks>
        public PathEnumerator(IEnumerator<PathElement> enumerator)
        {
            // The wrapped enumerator is kept as given and becomes owned here, since Dispose passes
            // straight through to it.
            _enumerator = enumerator;
        }

        #endregion

        #region Implemented IEnumerator&lt;string&gt;

        #region Current

        /// <summary>
        /// Gets the current element in the collection.
        /// </summary>
        /// <returns>The current element in the collection.</returns>
        /// <exception cref="System.IndexOutOfRangeException">The collection was modified after the enumerator was created.</exception>
        /// <exception cref="System.InvalidOperationException">The enumerator is positioned before the first element of the collection or after the last element.</exception>
        /// <remarks>
        /// <para>Current is undefined under any of the following conditions:</para>
        /// <para>
        /// <list type="bullet">
        /// <item>After the creation of the enumerator, but before MoveNext is called.</item>
        /// <item>When the enumerator is advanced beyond the end of the collection by calling MoveNext.</item>
        /// <item>After the Reset method is called.</item>
        /// </list>
        /// </para>
        /// <para>To ensure defined behavior for this property, call the MoveNext method for the first element of the collection.</para>
        /// </remarks>
        public string Current
        {
            // Reads SourcePath of the current element, so calling this before MoveNext or after
            // the end fails in the same way the wrapped enumerator fails.
            get { return _enumerator.Current.SourcePath; }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // Disposing this wrapper also disposes the wrapped enumerator, so that enumerator must
            // not be reused after this call.
            _enumerator.Dispose();
        }

        #endregion

        #endregion

        #region Implemented IEnumerator

        #region IEnumerator.Current

        /// <summary>
        /// Gets the current element in the collection.
        /// </summary>
        /// <returns>The current element in the collection.</returns>
        /// <exception cref="System.IndexOutOfRangeException">The collection was modified after the enumerator was created.</exception>
        /// <exception cref="System.InvalidOperationException">The enumerator is positioned before the first element of the collection or after the last element.</exception>
        /// <remarks>
        /// <para>Current is undefined under any of the following conditions:</para>
        /// <para>
        /// <list type="bullet">
        /// <item>After the creation of the enumerator, but before MoveNext is called.</item>
        /// <item>When the enumerator is advanced beyond the end of the collection by calling MoveNext.</item>
        /// <item>After the Reset method is called.</item>
        /// </list>
        /// </para>
        /// <para>To ensure defined behavior for this property, call the MoveNext method for the first element of the collection.</para>
        /// </remarks>
        object System.Collections.IEnumerator.Current
        {
            // The non-generic Current returns the same string as the typed Current, so both views
            // of the enumerator always agree.
            get { return _enumerator.Current.SourcePath; }
        }

        #endregion

        #region MoveNext

        /// <summary>
        /// Advances the enumerator to the next element of the collection.
        /// </summary>
        /// <returns>
        /// <see langword="true"/> if the enumerator was successfully advanced to the next element; 
        /// <see langword="false"/> if the enumerator has passed the end of the collection.
        /// </returns>
        /// <exception cref="System.IndexOutOfRangeException">The collection was modified after the enumerator was created.</exception>
        /// <remarks>
        /// <para>
        /// After an enumerator is created, it is positioned before the first element in the collection, 
        /// and the first call to MoveNext moves the enumerator over the first element of the collection. 
        /// </para>
        /// <para> 
        /// If MoveNext passes the end of the collection, the enumerator is positioned after the last element in the 
        /// collection.
        /// </para>
        /// <para>
        /// When the enumerator is at this position, subsequent calls to MoveNext also return <see langword="false"/>. 
        /// </para> 
        /// <para>
        /// If the last call to MoveNext returned <see langword="false"/>, Current value is undefined. You cannot set 
        /// Current to the first element of the collection again; you must create a new enumerator instance instead.
        /// </para>
        /// </remarks>
        public bool MoveNext()
        {
            // Position is held only by the wrapped enumerator, and this wrapper keeps no state of
            // its own.
            return _enumerator.MoveNext();
        }

        #endregion

        #region Reset

        /// <summary>
        /// Sets the enumerator to its initial position, which is before the first element in the collection.
        /// </summary>
        /// <exception cref="System.IndexOutOfRangeException">The collection was modified after the enumerator was created.</exception>
        /// <remarks>
        /// <para>After a call to Reset, an enumerator is positioned before the first element of the collection, and the 
        /// first call to the IEnumerator.MoveNext moves the enumerator over the first element of the collection.</para>
        /// </remarks>
        public void Reset()
        {
            // Whether Reset works depends on the wrapped enumerator, because this call is passed
            // straight through to it.
            _enumerator.Reset();
        }

        #endregion

        #endregion
    }
}
