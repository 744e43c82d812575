using System;
using Rebex.Security.Authentication;

namespace idwzl {
/// <summary>
/// yycqt and aloqn take a jlwfi validator and return binding data or its availability, like the two
/// public members below.
/// </summary>
internal interface drnjg
{

    ChannelBinding yycqt(jlwfi validator);

    bool aloqn(jlwfi validator);

    /// <summary>
    /// Returns requested channel binding data.
    /// </summary>
    /// <param name="bindingType">Type of channel binding.</param>
    /// <seealso cref="HasChannelBinding"/>
    ChannelBinding GetChannelBinding(ChannelBindingType bindingType);

    /// <summary>
    /// Indicates whether requested channel binding data are available.
    /// </summary>
    /// <param name="bindingType">Type of channel binding.</param>
    bool HasChannelBinding(ChannelBindingType bindingType);
}
}
