namespace Rebex.Mail.Rtf
{
	/// <summary>
	/// Specifies a specific type of rule used for the group level of block-list structure. 
	/// 
	/// <para>
	/// See RTF Specification part 2: 8.2.3. Block-list Structure.
	/// </para>
	/// </summary>
	internal abstract class GroupLevelRule : BlockListRule
	{
		/// <summary>
		/// Gets the type of this <see cref="GroupLevelRule"/> instance.
		/// </summary>
		/// <returns>The type of this <see cref="GroupLevelRule"/> instance.</returns>
		public abstract GroupLevelRuleType GetRuleType();

		/// <summary>
		/// Initializes a new instance of the <see cref="GroupLevelRule"/> class.
		/// </summary>
		/// <param name="stage">Specifies the abstract stage in the parse where the rule is applied.</param>
		/// <param name="rule">Specifies the rule that is to be applied.</param>
		public GroupLevelRule(ParseStage stage, RtfRule rule)
			: base(stage, rule)
		{
		}
	}
}
