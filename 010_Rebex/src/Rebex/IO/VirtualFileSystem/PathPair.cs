/*
 * Holds a real path and its alias path as one pair, and rejects a null or empty path of either
 * kind when the pair is built.
 */
using System;
using Rebex.IO.FileSystem;

// ReSharper disable once CheckNamespace
namespace Rebex.IO.VirtualFileSystem
{
	internal class PathPair
	{
		public PathPair(NodePath realPath, NodePath aliasPath)
		{
			RealPath = realPath;
			AliasPath = aliasPath;
			// The properties are set before the checks run, but a failed check throws, so no pair
			// with an empty path is ever returned.
			if (NodePath.IsNullOrEmpty(realPath)) throw new ArgumentException("realPath");
			if (NodePath.IsNullOrEmpty(aliasPath)) throw new ArgumentException("aliasPath");
		}

		public NodePath RealPath { get; private set; }

		public NodePath AliasPath { get; private set; }

		public override string ToString()
		{
			return $"RealPath: {RealPath}, AliasPath: {AliasPath}";
		}
	}
}
