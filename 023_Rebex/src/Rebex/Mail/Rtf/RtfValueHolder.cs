namespace Rebex.Mail.Rtf
{
	internal abstract class RtfValueHolder : RtfEvaluable
	{
		/// <summary>
		/// Gets the value.
		/// </summary>
		/// <value>The value.</value>
		public abstract EOT Value
		{
			get;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RtfValueHolder"/> class.
		/// </summary>
		/// <param name="owner">The owner.</param>
		/// <param name="context">The context.</param>
		public RtfValueHolder(GOT owner, UYT context)
			: base(owner, context)
		{
		}

		/// <summary>
		/// Reads Value anew on each call, so subclasses supply only Value and results track it.
		/// </summary>
		public override EOT Evaluate()
		{
			return Value;
		}
	}
}
