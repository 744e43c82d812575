/*
 * A handshake step that carries a bekkl message and a priority.
 */
namespace swhhl {
internal interface IHandshakeMessageStep : IHandshakeStep {
	bekkl Message { get; }
	int Priority { get; }
}
}
