/*
 * Contract for processing one mygib value at a time.
 */
namespace fenronix
{
	internal interface IItemProcessor
	{
		void Process(mygib p0);
	}
}
