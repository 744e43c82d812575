namespace lwble
{
	internal interface zxhrj {
        /// <summary>
        /// Takes a format string with arguments.
        /// </summary>
        void gsawz(string format, params object[] backk);

        void klrab(string format, params object[] backk);

        void fiayw(object toolSet);

        void xaint(object globalNode);
        void vrdtn();
    }
}
