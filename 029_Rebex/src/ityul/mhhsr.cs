/*
 * Maps byte data to vsxja<ekecu>, given an optional icsqy reader, optional fuqdz protection and a
 * zqnvn state.
 */
namespace ityul
{
    internal interface mhhsr
    {
        vsxja<ekecu> eidpn(pwext<byte> data, ujybb<icsqy> reader, ujybb<fuqdz> protection, zqnvn state);
    }
}
