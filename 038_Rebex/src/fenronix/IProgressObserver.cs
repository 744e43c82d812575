/*
 * Observer that can be switched between active and inactive and receives uqltb reports.
 */
namespace fenronix
{
	internal interface IProgressObserver
	{
		void SetActive(bool p0);

		void Report(uqltb p0);
	}
}
