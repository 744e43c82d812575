/*
 * Abstract base forwarding platform and settings unchanged to ypkqf.
 */
namespace blhug
{
	internal abstract class ProtocolBase : ypkqf
	{
		public ProtocolBase(
			oloph platform,
			zlpbv settings)
			: base(platform, settings)
		{
			
		}

		/// <summary>
		/// Each subclass decides how its covyk is built.
		/// </summary>
		public abstract covyk Create();
	}
}
