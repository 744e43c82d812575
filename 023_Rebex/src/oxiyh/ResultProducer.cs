/*
 * Abstract base whose subclasses implement Produce; the constructor forwards context and settings
 * unchanged.
 */
namespace oxiyh
{
	internal abstract class ResultProducer : yddcs
	{
		public abstract suers Produce();
		public ResultProducer(lohis context, lfcgk settings) : base(context, settings)
		{
		
		}
	}
}
