using Rebex;
using Rebex.Mail;
using Rebex.Security.Cryptography;

namespace txwed
{
	/// <summary>
	/// Module marker class.
	/// </summary>
	internal static class pptcl
	{
		/// <summary>
		/// Gets internal module information.
		/// </summary>
		public static madjc hlpam()
		{
			// Module information for the Msg assembly; the numeric build value and the version
			// string share the number 8755.
			return new madjc(cmqpy.Msg, "Msg", 8755, "7.0.8755", ".NET Framework 4.6-4.8", jqtkc.pgnvd);
		}
	}
}
