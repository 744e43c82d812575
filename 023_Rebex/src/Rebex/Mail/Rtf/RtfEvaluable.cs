namespace Rebex.Mail.Rtf
{
	internal abstract class RtfEvaluable : UOT
	{
		/// <summary>
		/// Each concrete element decides how its result is produced when asked.
		/// </summary>
		public abstract EOT Evaluate();

		/// <summary>
		/// Initializes a new instance of the <see cref="RtfEvaluable"/> class.
		/// </summary>
		/// <param name="owner">The owner.</param>
		/// <param name="context">The context.</param>
		public RtfEvaluable(GOT owner, UYT context)
			: base(owner, context)
		{
		}
	}
}
