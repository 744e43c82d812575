/*
 * Represents the SSH new-keys message, which carries no payload, so both reading and writing do
 * nothing.
 */
namespace aymjo
{
	internal class SshNewKeysMessage : zxung
	{
		protected override void pnqud(ngmaz writer)
		{
		}

		public SshNewKeysMessage(ngmaz reader) : base(qvvie.blfqg)
		{
		}

		public SshNewKeysMessage() : base(qvvie.blfqg)
		{
		}
	}
}
