/*
 * Implemented by vnjuk as two timeout flags plus rziko, which restarts one clock.
 */
namespace lagni
{
	internal interface nrwmq
	{
		bool tpoof { get; }

		bool tonfi { get; }

		void rziko(zmtqs p0);
	}
}
