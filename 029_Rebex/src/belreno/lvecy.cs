/*
 * Values count up from wfyno, which is 0x17 (23), so zmjnr is 23 + 6 = 29.
 */
namespace belreno
{
    enum lvecy
    {
        wfyno = 0x17,

        trkpk = wfyno + 1,

        wjoyk = wfyno + 2,

        fyfgz = wfyno + 3,

        mtmbr = wfyno + 4,

        jeakp = wfyno + 5,
       
        zmjnr = wfyno + 6
    }
}
