/*
 * Defines a container item that adds only a constructor to TraversableItem, passing parent,
 * identifier, source and optional data (null by default) straight to it.
 */
using System.Collections;
using System.Collections.Generic;

using Rebex.IO.FileSystem.Templates.Community;

namespace Rebex.IO.FileSystem
{
	/// <summary>
	/// This non-abstract class declares no members of the listed interfaces, so it gets their
	/// implementations from TraversableItem.
	/// </summary>
	internal class Group : TraversableItem, IItemContainer, IItem, IEnumerable<IItem>, IEnumerable
	{
		//
		//	Constructor

		public Group(IItemContainer parent, IItemIdentifier identifier, IItem source, IItemData data = null)
			: base(parent, identifier, source, data)
		{
		}

	}	// Group
}	// Rebex.IO.FileSystem
