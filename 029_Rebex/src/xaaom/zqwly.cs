/*
 * Turns a byte buffer or a bqcdb reader, some with an ibijj context, into tuovx results, mostly
 * wrapped in eulii.
 */
namespace xaaom
{
    internal interface zqwly
    {
        /// <summary>
        /// Generic forms constrain TMessage to tuovx, so the caller names the expected message
        /// type.
        /// </summary>
        eulii<TMessage> chxgy<TMessage>(pwmph<byte> data) where TMessage : tuovx;
        eulii<tuovx> vymkv(pwmph<byte> data);
        eulii<tuovx> jsjwt(pwmph<byte> data, ibijj context);
        eulii<tuovx> ggwcd(bqcdb reader, ibijj context);
        eulii<TMessage> zvpia<TMessage>(bqcdb reader, ibijj context) where TMessage : tuovx;
        eulii<tuovx> qojht(pwmph<byte> data);
        eulii<tuovx> bqhyf(bqcdb reader);
        /// <summary>
        /// zwzce alone returns a bare tuovx instead of an eulii wrapper.
        /// </summary>
        tuovx zwzce(bqcdb reader, ibijj context);
    }
}
