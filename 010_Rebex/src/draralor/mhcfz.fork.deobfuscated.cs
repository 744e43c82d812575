/*
 * Extends vnyuc, frrxi, djtzj, tlcfs and IDisposable with events only: three events, Starting,
 * Executed and Completed, for each of twenty operations from Query through GetContent. Starting
 * events carry oljsd<> over the operation's input types. Executed and Completed carry knoka<>,
 * whose payload often appends a result to those inputs; for example, GetLength goes from mjaeq to
 * Tuple<mjaeq, long>. Handlers must match each event's exact payload type, and that type sometimes
 * differs between Executed and Completed.
 */
using System;
using System.Collections.Generic;
using Rebex.IO.FileSystem;

namespace draralor
{
	internal interface IObservableFileSystemProvider : vnyuc, frrxi, djtzj, IDisposable, tlcfs
	{
		/// <summary>
		/// Query's Starting payload is a plain object, and its later events carry arifr.
		/// </summary>
		event EventHandler<oljsd<object>> QueryStarting;

		event EventHandler<knoka<arifr>> QueryExecuted;

		event EventHandler<knoka<arifr>> QueryCompleted;

		event EventHandler<oljsd<IEnumerable<dxtkw>>> GetNodesStarting;

		event EventHandler<knoka<Tuple<IEnumerable<dxtkw>, IEnumerable<mjaeq>>>> GetNodesExecuted;

		event EventHandler<knoka<Tuple<IEnumerable<dxtkw>, IEnumerable<mjaeq>>>> GetNodesCompleted;

		event EventHandler<oljsd<dxtkw>> GetNodeStarting;

		event EventHandler<knoka<Tuple<dxtkw, mjaeq>>> GetNodeExecuted;

		event EventHandler<knoka<Tuple<dxtkw, mjaeq>>> GetNodeCompleted;

		event EventHandler<oljsd<mjaeq>> ExistsStarting;

		event EventHandler<knoka<Tuple<mjaeq, bool>>> ExistsExecuted;

		event EventHandler<knoka<Tuple<mjaeq, bool>>> ExistsCompleted;

		/// <summary>
		/// GetParent keeps a bare mjaeq through all three events, with no tuple pairing the input
		/// with a result.
		/// </summary>
		event EventHandler<oljsd<mjaeq>> GetParentStarting;

		event EventHandler<knoka<mjaeq>> GetParentExecuted;

		event EventHandler<knoka<mjaeq>> GetParentCompleted;

		/// <summary>
		/// Rename changes shape: Executed repeats the string and mjaeq, while Completed carries two
		/// mjaeq values.
		/// </summary>
		event EventHandler<oljsd<Tuple<string, mjaeq>>> RenameStarting;

		event EventHandler<knoka<Tuple<string, mjaeq>>> RenameExecuted;

		event EventHandler<knoka<Tuple<mjaeq, mjaeq>>> RenameCompleted;

		event EventHandler<oljsd<mjaeq>> GetPathStarting;

		event EventHandler<knoka<Tuple<mjaeq, dxtkw>>> GetPathExecuted;

		event EventHandler<knoka<Tuple<mjaeq, dxtkw>>> GetPathCompleted;

		/// <summary>
		/// Move and Create both start from a pair of mjaeq values. Move's Executed adds a leading
		/// dxtkw, and its Completed drops it again.
		/// </summary>
		event EventHandler<oljsd<Tuple<mjaeq, mjaeq>>> MoveStarting;

		event EventHandler<knoka<Tuple<dxtkw, mjaeq, mjaeq>>> MoveExecuted;

		event EventHandler<knoka<Tuple<mjaeq, mjaeq>>> MoveCompleted;

		event EventHandler<oljsd<Tuple<mjaeq, mjaeq>>> CreateStarting;

		event EventHandler<knoka<Tuple<mjaeq, mjaeq>>> CreateExecuted;

		event EventHandler<knoka<Tuple<mjaeq, mjaeq>>> CreateCompleted;

		event EventHandler<oljsd<mjaeq>> DeleteStarting;

		event EventHandler<knoka<mjaeq>> DeleteExecuted;

		event EventHandler<knoka<mjaeq>> DeleteCompleted;

		/// <summary>
		/// SaveContent, SetAttributes and SetTimeInfo narrow Completed to the bare mjaeq, dropping
		/// the value that Starting and Executed carried.
		/// </summary>
		event EventHandler<oljsd<Tuple<mjaeq, NodeContent>>> SaveContentStarting;

		event EventHandler<knoka<Tuple<mjaeq, NodeContent>>> SaveContentExecuted;

		event EventHandler<knoka<mjaeq>> SaveContentCompleted;

		event EventHandler<oljsd<Tuple<mjaeq, NodeAttributes>>> SetAttributesStarting;

		event EventHandler<knoka<Tuple<mjaeq, NodeAttributes>>> SetAttributesExecuted;

		event EventHandler<knoka<mjaeq>> SetAttributesCompleted;

		event EventHandler<oljsd<Tuple<mjaeq, string>>> GetPropertyStarting;

		event EventHandler<knoka<Tuple<mjaeq, string, object>>> GetPropertyExecuted;

		event EventHandler<knoka<Tuple<mjaeq, string, object>>> GetPropertyCompleted;

		/// <summary>
		/// SetProperty's Completed keeps the node and name but drops the object value.
		/// </summary>
		event EventHandler<oljsd<Tuple<mjaeq, string, object>>> SetPropertyStarting;

		event EventHandler<knoka<Tuple<mjaeq, string, object>>> SetPropertyExecuted;

		event EventHandler<knoka<Tuple<mjaeq, string>>> SetPropertyCompleted;

		event EventHandler<oljsd<Tuple<mjaeq, NodeTimeInfo>>> SetTimeInfoStarting;

		event EventHandler<knoka<Tuple<mjaeq, NodeTimeInfo>>> SetTimeInfoExecuted;

		event EventHandler<knoka<mjaeq>> SetTimeInfoCompleted;

		event EventHandler<oljsd<mjaeq>> GetLengthStarting;

		event EventHandler<knoka<Tuple<mjaeq, long>>> GetLengthExecuted;

		event EventHandler<knoka<Tuple<mjaeq, long>>> GetLengthCompleted;

		event EventHandler<oljsd<mjaeq>> GetAttributesStarting;

		event EventHandler<knoka<Tuple<mjaeq, NodeAttributes>>> GetAttributesExecuted;

		event EventHandler<knoka<Tuple<mjaeq, NodeAttributes>>> GetAttributesCompleted;

		event EventHandler<oljsd<mjaeq>> GetTimeInfoStarting;

		event EventHandler<knoka<Tuple<mjaeq, NodeTimeInfo>>> GetTimeInfoExecuted;

		event EventHandler<knoka<Tuple<mjaeq, NodeTimeInfo>>> GetTimeInfoCompleted;

		/// <summary>
		/// GetChildren's result adds two elements after the node: a NodeType and the child
		/// sequence.
		/// </summary>
		event EventHandler<oljsd<mjaeq>> GetChildrenStarting;

		event EventHandler<knoka<Tuple<mjaeq, NodeType, IEnumerable<mjaeq>>>> GetChildrenExecuted;

		event EventHandler<knoka<Tuple<mjaeq, NodeType, IEnumerable<mjaeq>>>> GetChildrenCompleted;

		event EventHandler<oljsd<Tuple<mjaeq, NodeContentParameters>>> GetContentStarting;

		event EventHandler<knoka<Tuple<mjaeq, NodeContentParameters, NodeContent>>> GetContentExecuted;

		event EventHandler<knoka<Tuple<mjaeq, NodeContentParameters, NodeContent>>> GetContentCompleted;
	}
}
