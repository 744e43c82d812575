/*
 * A prompt exchange: srpfj outputs a name, an instruction, prompts and echo flags, and vblac takes
 * string responses.
 */
using Rebex.Net;
using Rebex.Security.Authentication;

namespace ityul
{
    internal interface mfdqq
    {
        void srpfj(out string name, out string instruction, out string[] prompts, out bool[] echo);

        aeall bfpno();

        zqpvy<bool> vblac(string[] responses);

        void jawoi();
    }
}
