/*
 * Synchronous close contract with an orgmo context attach; IDataStream builds on it.
 */
namespace rpolm
{
	internal interface ICloseable
	{
		void Close(bool force);
		void Attach(orgmo context);
	}
}
