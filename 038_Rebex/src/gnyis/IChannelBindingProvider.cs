/*
 * Gives channel binding data keyed either by xqxpx or by ChannelBindingType. Each Get method has a
 * Has method that checks whether the data is available.
 */
namespace gnyis;
internal interface IChannelBindingProvider
{
    Rebex.Security.Authentication.ChannelBinding GetBindingData(xqxpx kind);
    bool HasBindingData(xqxpx kind);
    Rebex.Security.Authentication.ChannelBinding GetChannelBinding(Rebex.Security.Authentication.ChannelBindingType bindingType);
    bool HasChannelBinding(Rebex.Security.Authentication.ChannelBindingType bindingType);
}
