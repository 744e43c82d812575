/*
 * Root file-system contract that merges laein, knwky, jhoqq and IDisposable with node operations.
 * Nearly every operation comes in overloads taking either lqptm node objects or bcsjv paths, and
 * GetPath converts a node into the bcsjv form. Operations that change the tree (create, copy,
 * move, delete, save content, set attributes or times) return an lqptm. Queries return lengths,
 * NodeAttributes, NodeTimeInfo, NodeContent or child sequences.
 */
using System;
using System.Collections.Generic;
using Rebex.IO.FileSystem;

#pragma warning disable 1591 // missing XML doc

namespace rpolm
{
	internal interface IFileSystemRoot : laein, knwky, System.IDisposable, jhoqq
	{
		ddpvn Parameters { get; }
		string Name { get; }
		/// <summary>
		/// Tag is the only settable property; it holds an arbitrary object for the caller.
		/// </summary>
		object Tag { get; set; }

		/// <summary>
		/// The four overloads cover each pairing of an lqptm or bcsjv first argument with an lqptm
		/// or string second argument.
		/// </summary>
		lqptm CreateDirectory(lqptm path1, lqptm path2);
		lqptm CreateDirectory(bcsjv path1, lqptm path2);
		lqptm CreateDirectory(lqptm path1, string path2);
		lqptm CreateDirectory(bcsjv path1, string path2);

		[System.Diagnostics.Contracts.Pure]
		lqptm Copy(lqptm path1, lqptm path2);
		lqptm Copy(lqptm path1, bcsjv path2);
		lqptm Copy(bcsjv path1, lqptm path2);

		[System.Diagnostics.Contracts.Pure]
		lqptm Move(lqptm path1, lqptm path2);
		lqptm Move(bcsjv path1, bcsjv path2);
		lqptm Move(bcsjv path1, lqptm path2);
		lqptm Move(lqptm path1, bcsjv path2);

		lqptm Delete(lqptm path);
		lqptm Delete(bcsjv path);

		/// <summary>
		/// GetContent reads NodeContent shaped by NodeContentParameters; SaveContent writes
		/// NodeContent and returns an lqptm.
		/// </summary>
		Rebex.IO.FileSystem.NodeContent GetContent(bcsjv path, Rebex.IO.FileSystem.NodeContentParameters contentParams);
		Rebex.IO.FileSystem.NodeContent GetContent(lqptm path, Rebex.IO.FileSystem.NodeContentParameters contentParams);
		lqptm SaveContent(bcsjv path, Rebex.IO.FileSystem.NodeContent content);
		lqptm SaveContent(lqptm path, Rebex.IO.FileSystem.NodeContent content);

		lqptm SetAttributes(lqptm path, Rebex.IO.FileSystem.NodeAttributes attributes);
		lqptm SetAttributes(bcsjv path, Rebex.IO.FileSystem.NodeAttributes attributes);
		/// <summary>
		/// GetLength returns the size as a long, in both the lqptm and bcsjv forms.
		/// </summary>
		long GetLength(lqptm path);
		long GetLength(bcsjv path);
		Rebex.IO.FileSystem.NodeAttributes GetAttributes(lqptm path);
		Rebex.IO.FileSystem.NodeAttributes GetAttributes(bcsjv path);

		Rebex.IO.FileSystem.NodeTimeInfo GetTimeInfo(lqptm path);
		Rebex.IO.FileSystem.NodeTimeInfo GetTimeInfo(bcsjv path);
		lqptm SetTimeInfo(lqptm path, Rebex.IO.FileSystem.NodeTimeInfo time);
		lqptm SetTimeInfo(bcsjv path, Rebex.IO.FileSystem.NodeTimeInfo time);

		/// <summary>
		/// TNode must be a reference type implementing lqptm; type defaults to NodeType.All, so
		/// leaving it out asks for every node type.
		/// </summary>
		System.Collections.Generic.IEnumerable<TNode> GetChildren<TNode>(lqptm path, Rebex.IO.FileSystem.NodeType type = Rebex.IO.FileSystem.NodeType.All)
			where TNode : class, lqptm;
		System.Collections.Generic.IEnumerable<TNode> GetChildren<TNode>(bcsjv path, Rebex.IO.FileSystem.NodeType type = Rebex.IO.FileSystem.NodeType.All)
			where TNode : class, lqptm;
		/// <summary>
		/// Maps an lqptm node to its bcsjv path, bridging the two overload families.
		/// </summary>
		bcsjv GetPath(lqptm path);
	}
}
