/*
 * Extends qiuic with a long-returning zmtdg and async byte-array methods: fodxd returns a
 * ValueTask<int>, while zfqbd and mbqak return Task.
 */
namespace tvxml
{
	using System.Threading.Tasks;

	internal interface kypgb : qiuic
	{
		long zmtdg(sipvo mwpwb, long wvhqh);
		
		System.Threading.Tasks.ValueTask<int> fodxd(byte[] vyjaj, int gcxuj, int aqbpk);
		
		Task zfqbd(byte[] twdbx, int pcozd, int qtgzj);
		
		Task mbqak();
	}
}
