/*
 * Contravariant sink that receives an output context and the offset where writing starts.
 */
namespace Rebex.IO.Compression.Internal
{
	internal interface CompressorOut<in Context>
	{
		void SetOutput(Context context, long offset);
	}
}
