/*
 * Declares events that let subscribers watch a provider's operations: initialization, root
 * resolution, existence checks, parent, child and resolver lookup, copy, move, delete, content
 * saving and reading, attributes, properties, time info, length and children. Every operation
 * listed has a Starting, a Completed and a Finished event. Starting events take QTN payloads of
 * the operation's inputs, while Completed and Finished take PDN payloads that mostly repeat those
 * inputs and add a further value. IProviderObserver.Attach is the method that hands an instance of
 * this interface to an observer.
 */
using System;
using Rebex.IO.FileSystem.Internal;

namespace Rebex.IO.FileSystem.Internal
{
    internal interface IObservableProvider : IN, GN, YN, IDisposable, UN
    {
        #region events

        /// <summary>
        /// Initialization is the one case whose Starting payload is a bare object rather than the
        /// XN type carried by its Completed and Finished events.
        /// </summary>
        event EventHandler<QTN<object>> InitializeStarting;

        event EventHandler<PDN<XN>> InitializeCompleted;
        event EventHandler<PDN<XN>> InitializeFinished;

        event EventHandler<QTN<System.Collections.Generic.IEnumerable<RN>>> ResolveRootsStarting;

        /// <summary>
        /// Both plural root events pair the RN sequence given to ResolveRootsStarting with an HN
        /// sequence; the single-root events below pair one RN with one HN.
        /// </summary>
        event EventHandler<PDN<System.Tuple<System.Collections.Generic.IEnumerable<RN>, System.Collections.Generic.IEnumerable<HN>>>> ResolveRootsCompleted;

        event EventHandler<PDN<System.Tuple<System.Collections.Generic.IEnumerable<RN>, System.Collections.Generic.IEnumerable<HN>>>> ResolveRootsFinished;

        event EventHandler<QTN<RN>> ResolveRootStarting;

        event EventHandler<PDN<System.Tuple<RN, HN>>> ResolveRootCompleted;

        event EventHandler<PDN<System.Tuple<RN, HN>>> ResolveRootFinished;

        event EventHandler<QTN<HN>> ExistsStarting;

        event EventHandler<PDN<System.Tuple<HN, bool>>> ExistsCompleted;

        event EventHandler<PDN<System.Tuple<HN, bool>>> ExistsFinished;

        event EventHandler<QTN<HN>> GetParentStarting;

        event EventHandler<PDN<HN>> GetParentCompleted;

        event EventHandler<PDN<HN>> GetParentFinished;

        event EventHandler<QTN<System.Tuple<string, HN>>> GetChildStarting;

        event EventHandler<PDN<System.Tuple<string, HN>>> GetChildCompleted;

        /// <summary>
        /// Unlike GetChildStarting and GetChildCompleted, which pair a string with an HN, this
        /// payload holds only an HN, so its handlers cannot read that string from it.
        /// </summary>
        event EventHandler<PDN<HN>> GetChildFinished;

        event EventHandler<QTN<HN>> GetResolverStarting;

        event EventHandler<PDN<System.Tuple<HN, RN>>> GetResolverCompleted;

        event EventHandler<PDN<System.Tuple<HN, RN>>> GetResolverFinished;

        event EventHandler<QTN<System.Tuple<HN, HN>>> CopyStarting;

        /// <summary>
        /// Only the Completed copy payload carries an RN ahead of the two HN values; CopyFinished
        /// keeps just the pair.
        /// </summary>
        event EventHandler<PDN<System.Tuple<RN, HN, HN>>> CopyCompleted;

        event EventHandler<PDN<System.Tuple<HN, HN>>> CopyFinished;

        event EventHandler<QTN<System.Tuple<HN, HN>>> MoveStarting;

        event EventHandler<PDN<System.Tuple<HN, HN>>> MoveCompleted;

        event EventHandler<PDN<System.Tuple<HN, HN>>> MoveFinished;

        event EventHandler<QTN<HN>> DeleteStarting;

        event EventHandler<PDN<HN>> DeleteCompleted;

        event EventHandler<PDN<HN>> DeleteFinished;

        event EventHandler<QTN<System.Tuple<HN, NodeContent>>> SaveContentStarting;

        event EventHandler<PDN<System.Tuple<HN, NodeContent>>> SaveContentCompleted;

        /// <summary>
        /// For content saving, attribute setting and time info setting, the Finished payload keeps
        /// only the HN and drops the value that Starting and Completed carry.
        /// </summary>
        event EventHandler<PDN<HN>> SaveContentFinished;

        event EventHandler<QTN<System.Tuple<HN, NodeAttributes>>> SetAttributesStarting;

        event EventHandler<PDN<System.Tuple<HN, NodeAttributes>>> SetAttributesCompleted;

        event EventHandler<PDN<HN>> SetAttributesFinished;

        event EventHandler<QTN<System.Tuple<HN, string>>> GetPropertyStarting;

        event EventHandler<PDN<System.Tuple<HN, string, object>>> GetPropertyCompleted;

        event EventHandler<PDN<System.Tuple<HN, string, object>>> GetPropertyFinished;

        event EventHandler<QTN<System.Tuple<HN, string, object>>> SetPropertyStarting;

        event EventHandler<PDN<System.Tuple<HN, string, object>>> SetPropertyCompleted;

        /// <summary>
        /// The Finished payload drops the object value and keeps only the HN and the string.
        /// </summary>
        event EventHandler<PDN<System.Tuple<HN, string>>> SetPropertyFinished;

        event EventHandler<QTN<System.Tuple<HN, NodeTimeInfo>>> SetTimeInfoStarting;

        event EventHandler<PDN<System.Tuple<HN, NodeTimeInfo>>> SetTimeInfoCompleted;

        event EventHandler<PDN<HN>> SetTimeInfoFinished;

        event EventHandler<QTN<HN>> GetLengthStarting;

        event EventHandler<PDN<System.Tuple<HN, long>>> GetLengthCompleted;

        event EventHandler<PDN<System.Tuple<HN, long>>> GetLengthFinished;

        event EventHandler<QTN<HN>> GetAttributesStarting;

        event EventHandler<PDN<System.Tuple<HN, NodeAttributes>>> GetAttributesCompleted;

        event EventHandler<PDN<System.Tuple<HN, NodeAttributes>>> GetAttributesFinished;

        event EventHandler<QTN<HN>> GetTimeInfoStarting;

        event EventHandler<PDN<System.Tuple<HN, NodeTimeInfo>>> GetTimeInfoCompleted;

        event EventHandler<PDN<System.Tuple<HN, NodeTimeInfo>>> GetTimeInfoFinished;

        event EventHandler<QTN<HN>> GetChildrenStarting;

        /// <summary>
        /// Completed and Finished add a NodeType between the node and its HN sequence, which
        /// GetChildrenStarting does not carry.
        /// </summary>
        event EventHandler<PDN<System.Tuple<HN, NodeType, System.Collections.Generic.IEnumerable<HN>>>> GetChildrenCompleted;

        event EventHandler<PDN<System.Tuple<HN, NodeType, System.Collections.Generic.IEnumerable<HN>>>> GetChildrenFinished;

        event EventHandler<QTN<System.Tuple<HN, NodeContentParameters>>> GetContentStarting;

        event EventHandler<PDN<System.Tuple<HN, NodeContentParameters, NodeContent>>> GetContentCompleted;

        event EventHandler<PDN<System.Tuple<HN, NodeContentParameters, NodeContent>>> GetContentFinished;

        #endregion
    }
}
