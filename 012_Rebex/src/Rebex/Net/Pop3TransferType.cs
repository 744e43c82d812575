namespace Rebex.Net
{
    // Value specifying the way the POP3 session is established.
    internal enum Pop3TransferType
    {
        /// <include file='Doc/Common/Values.xml' path='//val[@name="Pop3ClientTransferTypePlainPop3"]'/>
        PlainPop3 = 0,

        /// <include file='Doc/Common/Values.xml' path='//val[@name="Pop3ClientTransferTypeApop"]'/>
        Apop = 1,

        /// <include file='Doc/Common/Values.xml' path='//val[@name="Pop3ClientTransferTypeImplicitTlsPop3s"]'/>
        ImplicitTls = 2,

        /// <include file='Doc/Common/Values.xml' path='//val[@name="Pop3ClientTransferTypeExplicitTlsSslCram"]'/>
        ExplicitTls = 3,
    }
}
