/*
 * Declares two calls that take a format string with params arguments, two that take one object and
 * the parameterless vrdtn; buuov.ojbex receives one.
 */
namespace lwble
{
	internal interface zxhrj {
        void gsawz(string format, params object[] args);

        void klrab(string format, params object[] args);

        void fiayw(object value);

        void xaint(object value);
        void vrdtn();
    }
}
