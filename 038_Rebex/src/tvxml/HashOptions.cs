/*
 * Two hash option bits; zero, the default, sets neither bit and has no name.
 */
using System;
namespace tvxml
{
    [Flags]
    public enum HashOptions
    {
        Option1 = 0x1,
        Option2 = 0x2,
    }
}
