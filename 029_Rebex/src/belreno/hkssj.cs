/*
 * Path and file-name queries. Several return string arrays, others return khzjd, ygewd, huovf or
 * IKeyExchange objects or a nullable int. ivgje follows the Try shape, returning bool and handing
 * fylju text for a message code through an out parameter.
 */
namespace belreno
{
    interface hkssj
    {
        bool tfgqf
        {
            get;
        }

        string[] xuzwx(string path);

        khzjd ytahs(string path);

        bool ivgje(int messageCode, out fylju localizedText);

        int[] kxtjx();

        string[] ggtps();

        IKeyExchange jrrts(string fileName);

        string[] peknc(string path);

        ygewd hpklv(string path, bool isReadOnly);

        string[] fboyh(string entry);

        huovf pqeex(string path);

        string[] uljgn();

        System.Nullable<int> nzrjz(string fileName);

        string[] glguh();
    }
}
