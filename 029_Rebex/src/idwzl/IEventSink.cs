/*
 * Receiver to which items are handed one at a time through Post.
 */
namespace idwzl
{
	internal interface IEventSink
	{

		void Post(ycfog item);
	}
}
