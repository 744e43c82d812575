/*
 * Base attribute for verbs. It holds a required non-null name, help text and an index, and Name
 * can be set only from within the assembly.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Rebex.CmdParse
{
	public abstract class VerbAttributeBase : Attribute
	{
		protected VerbAttributeBase(string name)
		{
			Name = name ?? throw new ArgumentNullException(nameof(name));
		}

		public string HelpText
		{
			get; set;
		}

		public string Name
		{
			get;
			internal set;
		}

		public int Index
		{
			get;
			set;
		}
	}
}
