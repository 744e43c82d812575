/*
 * Declares one negotiation method over data, candidate and algorithm lists, and a context.
 */
namespace ccwsx
{
    internal interface IKeyExchangeSelector
    {
        fkoqn<hnekf> Negotiate(pspdw<byte> data, lntdj<ikbnz> candidates, lntdj<anxpw> algorithms, pwizg context);
    }
}
