/*
 * PIN string with four status flags, none of them optional.
 */
namespace Rebex.Exchange
{
	internal class PinInfoType
	{
		public string Pin;

		public bool IsValid;

		public bool PinExpired;

		public bool LockedOut;

		public bool FirstTimeUser;
	}
}
