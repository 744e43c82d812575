/*
 * Extends the listed base interfaces with a Starting, Completed and Failed event for each of
 * twenty operations, from Initialize and path resolution to content, attribute and custom-value
 * access. Every Starting event carries a baxkt<T> holding the operation's inputs. Every Completed
 * and Failed event carries an exbcy<T>. For example, Resolve starts with a ddedo path and
 * completes with that path paired with a znfpw node. The three payloads of some operations differ
 * in shape, so each handler has to be typed against its own event rather than shared across the
 * triple.
 */
#nullable disable

using System;

namespace euyfk;

internal interface IObservableFileSystem : wpgrc, hbaqk, wfxkb, IDisposable, fnwgz
{
	/// <summary>
	/// Initialize starts with a bare object payload, while its completion and failure carry a qzwcz
	/// value.
	/// </summary>
	event EventHandler<baxkt<object>> InitializeStarting;
	event EventHandler<exbcy<qzwcz>> InitializeCompleted;
	event EventHandler<exbcy<qzwcz>> InitializeFailed;
	/// <summary>
	/// ResolveMany reports the requested paths on start, then a tuple of those paths and a sequence
	/// of znfpw nodes on completion or failure.
	/// </summary>
	event EventHandler<baxkt<System.Collections.Generic.IEnumerable<ddedo>>> ResolveManyStarting;
	event EventHandler<exbcy<Tuple<System.Collections.Generic.IEnumerable<ddedo>, System.Collections.Generic.IEnumerable<znfpw>>>> ResolveManyCompleted;
	event EventHandler<exbcy<Tuple<System.Collections.Generic.IEnumerable<ddedo>, System.Collections.Generic.IEnumerable<znfpw>>>> ResolveManyFailed;
	event EventHandler<baxkt<ddedo>> ResolveStarting;
	event EventHandler<exbcy<Tuple<ddedo, znfpw>>> ResolveCompleted;
	event EventHandler<exbcy<Tuple<ddedo, znfpw>>> ResolveFailed;
	event EventHandler<baxkt<znfpw>> ExistsStarting;
	event EventHandler<exbcy<Tuple<znfpw, bool>>> ExistsCompleted;
	event EventHandler<exbcy<Tuple<znfpw, bool>>> ExistsFailed;
	event EventHandler<baxkt<znfpw>> DeleteStarting;
	event EventHandler<exbcy<znfpw>> DeleteCompleted;
	event EventHandler<exbcy<znfpw>> DeleteFailed;
	event EventHandler<baxkt<Tuple<string, znfpw>>> GetChildStarting;
	event EventHandler<exbcy<Tuple<string, znfpw>>> GetChildCompleted;
	/// <summary>
	/// GetChildStarting and GetChildCompleted carry a child name and a node, but this failure
	/// payload holds two nodes and no name.
	/// </summary>
	event EventHandler<exbcy<Tuple<znfpw, znfpw>>> GetChildFailed;
	event EventHandler<baxkt<znfpw>> GetPathStarting;
	event EventHandler<exbcy<Tuple<znfpw, ddedo>>> GetPathCompleted;
	event EventHandler<exbcy<Tuple<znfpw, ddedo>>> GetPathFailed;
	event EventHandler<baxkt<Tuple<znfpw, znfpw>>> CreateStarting;
	/// <summary>
	/// Create's completion puts a ddedo path ahead of the two nodes given at start, while its
	/// failure carries only the two nodes.
	/// </summary>
	event EventHandler<exbcy<Tuple<ddedo, znfpw, znfpw>>> CreateCompleted;
	event EventHandler<exbcy<Tuple<znfpw, znfpw>>> CreateFailed;
	event EventHandler<baxkt<Tuple<znfpw, znfpw>>> MoveStarting;
	event EventHandler<exbcy<Tuple<znfpw, znfpw>>> MoveCompleted;
	event EventHandler<exbcy<Tuple<znfpw, znfpw>>> MoveFailed;
	event EventHandler<baxkt<znfpw>> ReleaseStarting;
	event EventHandler<exbcy<znfpw>> ReleaseCompleted;
	event EventHandler<exbcy<znfpw>> ReleaseFailed;
	event EventHandler<baxkt<Tuple<znfpw, Rebex.IO.FileSystem.NodeContent>>> SaveContentStarting;
	event EventHandler<exbcy<Tuple<znfpw, Rebex.IO.FileSystem.NodeContent>>> SaveContentCompleted;
	/// <summary>
	/// Failures of SaveContent, SetAttributes and SetTimeInfo carry only the node, not the value
	/// that was being written.
	/// </summary>
	event EventHandler<exbcy<znfpw>> SaveContentFailed;
	event EventHandler<baxkt<Tuple<znfpw, Rebex.IO.FileSystem.NodeAttributes>>> SetAttributesStarting;
	event EventHandler<exbcy<Tuple<znfpw, Rebex.IO.FileSystem.NodeAttributes>>> SetAttributesCompleted;
	event EventHandler<exbcy<znfpw>> SetAttributesFailed;
	event EventHandler<baxkt<Tuple<znfpw, string>>> GetCustomValueStarting;
	/// <summary>
	/// GetCustomValue starts with a node and a key, and both of its outcomes add an object value.
	/// </summary>
	event EventHandler<exbcy<Tuple<znfpw, string, object>>> GetCustomValueCompleted;
	event EventHandler<exbcy<Tuple<znfpw, string, object>>> GetCustomValueFailed;
	event EventHandler<baxkt<Tuple<znfpw, string, object>>> SetCustomValueStarting;
	event EventHandler<exbcy<Tuple<znfpw, string, object>>> SetCustomValueCompleted;
	/// <summary>
	/// SetCustomValue's failure drops the value and keeps only the node and key.
	/// </summary>
	event EventHandler<exbcy<Tuple<znfpw, string>>> SetCustomValueFailed;
	event EventHandler<baxkt<Tuple<znfpw, Rebex.IO.FileSystem.NodeTimeInfo>>> SetTimeInfoStarting;
	event EventHandler<exbcy<Tuple<znfpw, Rebex.IO.FileSystem.NodeTimeInfo>>> SetTimeInfoCompleted;
	event EventHandler<exbcy<znfpw>> SetTimeInfoFailed;
	event EventHandler<baxkt<znfpw>> GetLengthStarting;
	event EventHandler<exbcy<Tuple<znfpw, long>>> GetLengthCompleted;
	event EventHandler<exbcy<Tuple<znfpw, long>>> GetLengthFailed;
	event EventHandler<baxkt<znfpw>> GetAttributesStarting;
	event EventHandler<exbcy<Tuple<znfpw, Rebex.IO.FileSystem.NodeAttributes>>> GetAttributesCompleted;
	event EventHandler<exbcy<Tuple<znfpw, Rebex.IO.FileSystem.NodeAttributes>>> GetAttributesFailed;
	event EventHandler<baxkt<znfpw>> GetTimeInfoStarting;
	event EventHandler<exbcy<Tuple<znfpw, Rebex.IO.FileSystem.NodeTimeInfo>>> GetTimeInfoCompleted;
	event EventHandler<exbcy<Tuple<znfpw, Rebex.IO.FileSystem.NodeTimeInfo>>> GetTimeInfoFailed;
	event EventHandler<baxkt<znfpw>> GetChildrenStarting;
	/// <summary>
	/// GetChildren starts with only the node, and both outcomes add a NodeType and a sequence of
	/// znfpw nodes.
	/// </summary>
	event EventHandler<exbcy<Tuple<znfpw, Rebex.IO.FileSystem.NodeType, System.Collections.Generic.IEnumerable<znfpw>>>> GetChildrenCompleted;
	event EventHandler<exbcy<Tuple<znfpw, Rebex.IO.FileSystem.NodeType, System.Collections.Generic.IEnumerable<znfpw>>>> GetChildrenFailed;
	event EventHandler<baxkt<Tuple<znfpw, Rebex.IO.FileSystem.NodeContentParameters>>> GetContentStarting;
	event EventHandler<exbcy<Tuple<znfpw, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>> GetContentCompleted;
	event EventHandler<exbcy<Tuple<znfpw, Rebex.IO.FileSystem.NodeContentParameters, Rebex.IO.FileSystem.NodeContent>>> GetContentFailed;
}
