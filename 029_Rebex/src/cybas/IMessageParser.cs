/*
 * Parses messages from byte spans or uwwvk sources, with or without an ehfbq argument. ParseAs
 * narrows the result type, and ReadMessage returns a bare mbzdk instead of a kvgbg.
 */
namespace cybas;

using Rebex.Net;

internal interface IMessageParser
{
    kvgbg<TMessage> ParseAs<TMessage>(opxuh<byte> p0) where TMessage : mbzdk;
    kvgbg<mbzdk> Parse(opxuh<byte> p0);
    kvgbg<mbzdk> Parse(opxuh<byte> p0, ehfbq p1);
    kvgbg<mbzdk> Parse(uwwvk p0, ehfbq p1);
    kvgbg<TMessage> ParseAs<TMessage>(uwwvk p0, ehfbq p1) where TMessage : mbzdk;
    kvgbg<mbzdk> ParseRaw(opxuh<byte> p0);
    kvgbg<mbzdk> Parse(uwwvk p0);
    mbzdk ReadMessage(uwwvk p0, ehfbq p1);
}
