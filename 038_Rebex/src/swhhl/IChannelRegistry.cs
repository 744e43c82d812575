/*
 * Accepts channels through Register; CloseAsync takes an abort flag.
 */
namespace swhhl {
    internal interface IChannelRegistry {
        void Register(nlsqz channel);
        smsua CloseAsync(bool abort);

    }
}
