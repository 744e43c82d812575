/*
 * Extends dcunm with a CreateChannel method that returns an nlsqz.
 */
namespace swhhl {
    internal interface IChannelFactory : dcunm {
        nlsqz CreateChannel();

    }

}
