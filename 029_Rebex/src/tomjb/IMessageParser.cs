/*
 * Parses yvbmw messages from bytes or from a cxgal reader, optionally with a foevt context. The
 * generic forms restrict the result type to yvbmw, and ReadMessage returns a bare yvbmw instead of
 * a ckfcp wrapper.
 */
namespace tomjb;

internal interface IMessageParser
{
    ckfcp<TMessage> ParseAs<TMessage>(ecugd<byte> data) where TMessage : yvbmw;
    ckfcp<yvbmw> Parse(ecugd<byte> data);
    ckfcp<yvbmw> Parse(ecugd<byte> data, foevt context);
    ckfcp<yvbmw> Read(cxgal reader, foevt context);
    ckfcp<TMessage> ReadAs<TMessage>(cxgal reader, foevt context) where TMessage : yvbmw;
    ckfcp<yvbmw> ParseRaw(ecugd<byte> data);
    ckfcp<yvbmw> Read(cxgal reader);
    yvbmw ReadMessage(cxgal reader, foevt context);
}
