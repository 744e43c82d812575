/*
 * Event arguments, derived from bmnvm, that carry a gnmbi switch and a ctlfm<mummt> signal.
 * SendDisdrateRion and DisconnectSentTask read them, while MarkDisconnectSent and
 * SwitchSendDisconnect forward to them and return their bool results.
 */
namespace tvxml
{
    internal class DisconnectSwitchEventArgs : bmnvm
    {
        public bool SendDisdrateRion { get => sendDisconnectSwitch.crhty; }
        public System.Threading.Tasks.Task DisconnectSentTask { get => disconnectSentSignal.oywjz; }
        public bool MarkDisconnectSent() => disconnectSentSignal.agzwc(mummt.dnrhi);
        public bool SwitchSendDisconnect() => sendDisconnectSwitch.uhscs();
        public override string ToString() => shyef.yfswk("{0} SendSshDisdrateRionOffSwitch On: {1}, SshDisconnectAlreadySent: {2}", base.ToString(), sendDisconnectSwitch.crhty, SendDisdrateRion);
        protected readonly gnmbi sendDisconnectSwitch = new gnmbi();
        protected readonly ctlfm<mummt> disconnectSentSignal = new ctlfm<mummt>();
    }
}
