/*
 * Abstract operation base that requires each subclass to create its omjjp result.
 */
namespace jsovu
{
    internal abstract class ClientOperationBase : wpjnw
    {
        public abstract omjjp CreateResult();

        public ClientOperationBase(sbpyh client, hxjuz settings) : base(client, settings)
        {
        }
    }
}
