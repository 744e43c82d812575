/*
 * Subclass of nnulb that reads from an SSH channel stream and overrides every hook with a method
 * that does nothing.
 */
namespace rumfr
{
	internal class qvxot : nnulb
	{
		public qvxot(Rebex.Net.SshChannelReadStream stream, bmytl owner) : base(stream, owner)
		{
		}
		/// <summary>
		/// Ignores the text and range it is given.
		/// </summary>
		protected override void bbmha(string text, int index, int count)
		{
		}
		/// <summary>
		/// Each asynchronous hook returns umboo.bswfc without doing any work.
		/// </summary>
		protected override System.Threading.Tasks.ValueTask vphce(zguir item, string text)
		{
			return umboo.bswfc;
		}
		protected override System.Threading.Tasks.ValueTask gblfw()
		{
			return umboo.bswfc;
		}
		protected override System.Threading.Tasks.ValueTask favgg(nnulb.wftfe state)
		{
			return umboo.bswfc;
		}
		protected override System.Threading.Tasks.ValueTask cploi()
		{
			return umboo.bswfc;
		}
	}
}
