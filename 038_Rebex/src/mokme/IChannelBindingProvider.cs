/*
 * Declares channel binding lookups, keyed by jleif or by ChannelBindingType, each paired with a
 * presence check.
 */
using Rebex.Security.Authentication;

namespace mokme;

interface IChannelBindingProvider
{
    ChannelBinding GetBinding(jleif arg);
    bool HasBinding(jleif arg);
    ChannelBinding GetChannelBinding(ChannelBindingType bindingType);
    bool HasChannelBinding(ChannelBindingType bindingType);
}
