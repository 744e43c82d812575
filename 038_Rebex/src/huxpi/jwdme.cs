/*
 * Channel binding contract with two lookups, one by bpaid digest kind and one by
 * ChannelBindingType, each paired with a bool query.
 */
using System.Security.Authentication;

namespace huxpi
{
    internal interface jwdme
    {
        Rebex.Security.Authentication.ChannelBinding bppuz(bpaid digestKind);
        bool fwxru(bpaid digestKind);
        Rebex.Security.Authentication.ChannelBinding GetChannelBinding(Rebex.Security.Authentication.ChannelBindingType bindingType);
        bool HasChannelBinding(Rebex.Security.Authentication.ChannelBindingType bindingType);
    }
}
