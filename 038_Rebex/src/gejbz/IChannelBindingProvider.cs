/*
 * Looks up channel bindings either by tfytf kind or by the library's ChannelBindingType; each Get
 * method has a matching Has check.
 */
using Rebex.Security.Authentication;

namespace gejbz
{
    internal interface IChannelBindingProvider
    {
        ChannelBinding GetBinding(tfytf kind);

        bool HasBinding(tfytf kind);

        ChannelBinding GetChannelBinding(ChannelBindingType bindingType);

        bool HasChannelBinding(ChannelBindingType bindingType);
    }
}
