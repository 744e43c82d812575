/*
 * Retention tag definition: names, an id, an integer period, type and action enums, and three
 * flags, none of them optional.
 */
using System;

namespace Rebex.Exchange
{
	internal class RetentionPolicyTagType
	{
		public string DisplayName;

		public string RetentionId;

		public int RetentionPeriod;

		public ElcFolderType Type;

		public RetentionActionType RetentionAction;

		public string Description;

		public bool IsVisible;

		public bool OptedInto;

		public bool IsArchive;
	}
}
