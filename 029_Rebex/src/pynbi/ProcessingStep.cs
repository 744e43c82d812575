/*
 * Explicit values 0 to 5, so an integer cast maps straight to a step.
 */
namespace pynbi
{
	internal enum ProcessingStep
    {
	    None = 0,
	    First = 1,
	    Second = 2,
	    Third = 3,
	    Fourth = 4,
        Fifth = 5
    }
}
