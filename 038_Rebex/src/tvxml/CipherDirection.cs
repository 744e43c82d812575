/*
 * Whether a cipher encrypts or decrypts; None, the zero value, picks neither.
 */
namespace tvxml
{
    public enum CipherDirection
    {
        None = 0,
        Encrypt = 1,
        Decrypt = 2,
    }
}
