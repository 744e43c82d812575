/*
 * Object that accepts a jsqys time and closes asynchronously, with a force flag.
 */
namespace velmetor
{
	internal interface IAsyncClosable
	{
		void SetTime(jsqys time);

		sqorl CloseAsync(bool force);
	}
}
