/*
 * Declares node contracts. IInternalNode joins several node interfaces with disposal and, for most
 * operations, a Starting, Completed and Finished event. INodeObserver receives such nodes.
 * IRequestContext exposes a requested path, its QN context, and two NT nodes.
 */
using System;
using System.Collections.Generic;

namespace Rebex.IO.FileSystem.Internal
{
	/// <summary>
	/// Starting events carry a KGO of the operation's inputs. Completed and Finished events carry a
	/// VUO, usually the inputs paired with the result.
	/// </summary>
	internal interface IInternalNode : DT, QN, IN, IDisposable,
		SN
	{
		/// <summary>
		/// The custom operation has only a Starting event, with an object payload.
		/// </summary>
		event EventHandler<KGO<object>> CustomOperationStarting;

		/// <summary>
		/// Folder operations have Completed and Finished events but no Starting event.
		/// </summary>
		event EventHandler<VUO<TT>> FolderOperationCompleted;
		event EventHandler<VUO<TT>> FolderOperationFinished;
		/// <summary>
		/// Batch resolution: Starting gets the NJ paths; Completed and Finished pair them with the
		/// resolved NT sequence.
		/// </summary>
		event EventHandler<KGO<IEnumerable<NJ>>> ResolvePathsStarting;
		event EventHandler<VUO<Tuple<IEnumerable<NJ>, IEnumerable<NT>>>> ResolvePathsCompleted;
		event EventHandler<VUO<Tuple<IEnumerable<NJ>, IEnumerable<NT>>>> ResolvePathsFinished;

		/// <summary>
		/// Single-path counterpart of the batch events, pairing one NJ with one NT.
		/// </summary>
		event EventHandler<KGO<NJ>> ResolvePathStarting;
		event EventHandler<VUO<Tuple<NJ, NT>>> ResolvePathCompleted;
		event EventHandler<VUO<Tuple<NJ, NT>>> ResolvePathFinished;

		/// <summary>
		/// Completed and Finished pair the node with the existence flag.
		/// </summary>
		event EventHandler<KGO<NT>> ExistsStarting;
		event EventHandler<VUO<Tuple<NT, bool>>> ExistsCompleted;
		event EventHandler<VUO<Tuple<NT, bool>>> ExistsFinished;
		event EventHandler<KGO<NT>> DeleteStarting;
		event EventHandler<VUO<NT>> DeleteCompleted;
		event EventHandler<VUO<NT>> DeleteFinished;
		/// <summary>
		/// Starting and Completed carry a string with the node, while Finished carries the node
		/// alone.
		/// </summary>
		event EventHandler<KGO<Tuple<String, NT>>> RenameStarting;
		event EventHandler<VUO<Tuple<String, NT>>> RenameCompleted;
		event EventHandler<VUO<NT>> RenameFinished;
		event EventHandler<KGO<NT>> GetPathStarting;
		event EventHandler<VUO<Tuple<NT, NJ>>> GetPathCompleted;
		event EventHandler<VUO<Tuple<NT, NJ>>> GetPathFinished;
		/// <summary>
		/// Starting and Finished carry a pair of NT values; Completed adds an NJ in front of that
		/// pair.
		/// </summary>
		event EventHandler<KGO<Tuple<NT, NT>>> CopyStarting;
		event EventHandler<VUO<Tuple<NJ, NT, NT>>> CopyCompleted;
		event EventHandler<VUO<Tuple<NT, NT>>> CopyFinished;
		/// <summary>
		/// Unlike Copy, all three Move events carry the same pair of NT values.
		/// </summary>
		event EventHandler<KGO<Tuple<NT, NT>>> MoveStarting;
		event EventHandler<VUO<Tuple<NT, NT>>> MoveCompleted;
		event EventHandler<VUO<Tuple<NT, NT>>> MoveFinished;
		event EventHandler<KGO<NT>> CreateStarting;
		event EventHandler<VUO<NT>> CreateCompleted;
		event EventHandler<VUO<NT>> CreateFinished;
		/// <summary>
		/// Starting and Completed carry the written value with the node, and Finished drops it.
		/// SetAttributes, SetProperty and SetTimeInfo below narrow the same way.
		/// </summary>
		event EventHandler<KGO<Tuple<NT, NodeContent>>> SaveContentStarting;
		event EventHandler<VUO<Tuple<NT, NodeContent>>> SaveContentCompleted;
		event EventHandler<VUO<NT>> SaveContentFinished;
		event EventHandler<KGO<Tuple<NT, NodeAttributes>>> SetAttributesStarting;
		event EventHandler<VUO<Tuple<NT, NodeAttributes>>> SetAttributesCompleted;
		event EventHandler<VUO<NT>> SetAttributesFinished;
		/// <summary>
		/// Starting carries the node and the string key; Completed and Finished add the object
		/// value.
		/// </summary>
		event EventHandler<KGO<Tuple<NT, String>>> GetPropertyStarting;
		event EventHandler<VUO<Tuple<NT, String, object>>> GetPropertyCompleted;
		event EventHandler<VUO<Tuple<NT, String, object>>> GetPropertyFinished;
		event EventHandler<KGO<Tuple<NT, String, object>>> SetPropertyStarting;
		event EventHandler<VUO<Tuple<NT, String, object>>> SetPropertyCompleted;
		event EventHandler<VUO<Tuple<NT, String>>> SetPropertyFinished;
		event EventHandler<KGO<Tuple<NT, NodeTimeInfo>>> SetTimeInfoStarting;
		event EventHandler<VUO<Tuple<NT, NodeTimeInfo>>> SetTimeInfoCompleted;
		event EventHandler<VUO<NT>> SetTimeInfoFinished;

		/// <summary>
		/// For the getters below, Starting carries the node, and Completed and Finished pair it
		/// with the value obtained.
		/// </summary>
		event EventHandler<KGO<NT>> GetLengthStarting;
		event EventHandler<VUO<Tuple<NT, long>>> GetLengthCompleted;
		event EventHandler<VUO<Tuple<NT, long>>> GetLengthFinished;
		event EventHandler<KGO<NT>> GetAttributesStarting;
		event EventHandler<VUO<Tuple<NT, NodeAttributes>>> GetAttributesCompleted;
		event EventHandler<VUO<Tuple<NT, NodeAttributes>>> GetAttributesFinished;
		event EventHandler<KGO<NT>> GetTimeInfoStarting;
		event EventHandler<VUO<Tuple<NT, NodeTimeInfo>>> GetTimeInfoCompleted;
		event EventHandler<VUO<Tuple<NT, NodeTimeInfo>>> GetTimeInfoFinished;
		/// <summary>
		/// Completed and Finished carry the node, a NodeType and the child NT sequence.
		/// </summary>
		event EventHandler<KGO<NT>> GetChildrenStarting;
		event EventHandler<VUO<Tuple<NT, NodeType, IEnumerable<NT>>>> GetChildrenCompleted;
		event EventHandler<VUO<Tuple<NT, NodeType, IEnumerable<NT>>>> GetChildrenFinished;
		/// <summary>
		/// Starting carries the node with NodeContentParameters; Completed and Finished add the
		/// NodeContent.
		/// </summary>
		event EventHandler<KGO<Tuple<NT, NodeContentParameters>>> GetContentStarting;
		event EventHandler<VUO<Tuple<NT, NodeContentParameters, NodeContent>>> GetContentCompleted;
		event EventHandler<VUO<Tuple<NT, NodeContentParameters, NodeContent>>> GetContentFinished;
	}

	internal interface INodeObserver
	{
		void Observe(IInternalNode node);
	}

	/// <summary>
	/// GetNode and GetRootNode each return an NT, next to the requested NJ path and the QN context.
	/// </summary>
	internal interface IRequestContext
	{
		NJ GetRequestedPath();
		QN Context { get; }
		NT GetNode();
		NT GetRootNode();
	}
}
