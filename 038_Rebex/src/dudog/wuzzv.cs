/*
 * Declares a bool test and two byte-array transforms, all of which take the same vrdqn context.
 */
namespace dudog {


    internal interface wuzzv {
        bool ibgru(vrdqn context);
        byte[] yagmb(byte[] data, vrdqn context);
        byte[] vqoee(byte[] data, vrdqn context);
    }


	// END OF NAMESPACE
}
