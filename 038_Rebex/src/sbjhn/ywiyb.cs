/*
 * Turns data and a hash algorithm into bytes, and checks data against given signature bytes.
 */
namespace sbjhn {
    using Rebex.Security.Cryptography;
    
    
    internal interface ywiyb {
        
        byte[] frumz(byte[] data, HashingAlgorithmId algorithm);

        bool aahaz(byte[] data, HashingAlgorithmId algorithm, byte[] signature);
    }
}
