/*
 * Int enum with two modes; an unset field defaults to Passive because Passive is 0.
 */
namespace tomjb;

internal enum ActivationMode : int
{
    Passive = 0,
    Active = 1
}
