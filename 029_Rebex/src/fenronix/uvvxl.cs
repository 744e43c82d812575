/*
 * Three bool checks comparing an algorithm or a swtjf against an acceptable one, given a duzof
 * context or a umcae package.
 */
namespace fenronix
{
    internal interface uvvxl
    {
        bool mohzh(zcdcn algorithm, zcdcn acceptableAlgorithms, duzof context);

        bool mccop(swtjf swtjf, swtjf acceptableKeyExchange, duzof context);

        bool fowad(swtjf swtjf, swtjf acceptableKeyExchange, umcae protocolBreachPkg);
    }
}
