/*
 * Channel binding lookup keyed either by fahbs or by ChannelBindingType, each as a boolean test
 * paired with a getter.
 */
using Rebex.Security.Authentication;

namespace xaaom;

internal interface pzfmx
{
    ChannelBinding simzi(fahbs p0);

    bool cpwta(fahbs p0);

    ChannelBinding GetChannelBinding(ChannelBindingType bindingType);

    bool HasChannelBinding(ChannelBindingType bindingType);
}
