using Rebex.Mime;

namespace Rebex.Mail.Rtf
{
	/// <summary>
	/// Subtypes implement only Result; GetResult re-reads that property on every call.
	/// </summary>
	internal abstract class RtfConversionResult : RtfResultBase
	{
		/// <summary>
		/// Gets the result.
		/// </summary>
		public abstract WSI Result { get; }

        public RtfConversionResult(QSI context,HEI options)
            : base(context,options)
		{
		}

		/// <summary>
		/// Returns the result.
		/// </summary>
		public override WSI GetResult()
		{
			return Result;
		}
	}
}
