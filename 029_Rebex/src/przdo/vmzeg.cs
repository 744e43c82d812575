/*
 * Exception for proxy and socket failures that carries a vtntq kind and a numeric error code in
 * the exception's Data dictionary. Setting the kind also sets pkjra to a matching ofxoa value
 * through UpdateStatus. Constructors that take a SocketException read the code through
 * rbaxv.dwzzf. When no kind is given, they derive it from that code with GetKind.
 */
using System;
using System.Net.Sockets;

namespace przdo {
    public class vmzeg : clifp {
        private const string ProxyStatusKey = "ProxyStatus";
        private const string ErrorCodeKey = "ErrorCode";

        /// <summary>
        /// A missing or non-vtntq Data entry reads as lbtat. Every set refreshes pkjra.
        /// </summary>
        public vtntq fwwqm {
            get {
                object value = Data[global::gp.he(7025)];
                if (value is vtntq) {
                    return (vtntq)value;
                }
                return vtntq.lbtat;
            }

            set {
                Data[global::gp.he(7025)] = value;
                UpdateStatus();
            }
        }

        /// <summary>
        /// Reads 0 when no code was stored, as happens with the message-and-kind constructors.
        /// </summary>
        public int vcjad {
            get {
                object value = Data[global::gp.he(6981)];
                if (value is int) {
                    return (int)value;
                }
                return 0;
            }

            set {
                Data[global::gp.he(6981)] = value;
            }
        }

        internal vmzeg(string message, vtntq kind, int errorCode, Exception innerException) : base(message, innerException) {
            fwwqm = kind;
            vcjad = errorCode;
        }

        internal vmzeg(string message, vtntq kind, int errorCode) : base(message) {
            fwwqm = kind;
            vcjad = errorCode;
        }

        public vmzeg(string message, vtntq kind) : base(message) {
            fwwqm = kind;
        }

        /// <summary>
        /// The code is stored only when the inner exception is a SocketException; otherwise vcjad
        /// reads 0.
        /// </summary>
        public vmzeg(string message, vtntq kind, Exception innerException) : base(message, innerException) {
            var socketException = innerException as SocketException;
            fwwqm = kind;
            if (socketException != null) {
                vcjad = rbaxv.dwzzf(socketException);
            }
        }

        public vmzeg(SocketException socketException) : this(rbaxv.ldkae(socketException), GetKind(socketException), socketException) {
        }

        internal vmzeg(SocketException socketException, vtntq kind) : this(rbaxv.ldkae(socketException), kind, socketException) {
        }

        /// <summary>
        /// Maps Winsock codes to kinds. 10053 (connection aborted) maps to zgmez, the kind aqkqv
        /// uses when the proxy closes mid-read. The unreachable, timed-out, refused and host-down
        /// codes (10051, 10060, 10061, 10064, 10065) map to uhykl, the kind afxpm uses for bind
        /// failures. 10057 (not connected) maps to iqcad, and any other code to zykom.
        /// </summary>
        private static vtntq GetKind(SocketException socketException) {
            switch (rbaxv.dwzzf(socketException)) {
                case 10053:
                    return vtntq.zgmez;
                case 10051:
                case 10060:
                case 10061:
                case 10064:
                case 10065:
                    return vtntq.uhykl;
                case 10057:
                    return vtntq.iqcad;
                default:
                    return vtntq.zykom;
            }
        }

        public static string wqguc(SocketException socketException) {
            return rbaxv.ldkae(socketException);
        }

        /// <summary>
        /// Several kinds share one status: uhykl and iqcad both give vnvtp, and qilvq and wwtmp
        /// both give qbdgz. lbtat and any kind not listed give wyctg.
        /// </summary>
        private void UpdateStatus() {
            ofxoa status;
            switch (fwwqm) {
                case vtntq.tmbhp:
                    status = ofxoa.eepmd;
                    break;
                case vtntq.zykom:
                    status = ofxoa.pwgri;
                    break;
                case vtntq.fpfpn:
                case vtntq.yjcps:
                    status = ofxoa.tdfyd;
                    break;
                case vtntq.qilvq:
                case vtntq.wwtmp:
                    status = ofxoa.qbdgz;
                    break;
                case vtntq.uhykl:
                case vtntq.iqcad:
                    status = ofxoa.vnvtp;
                    break;
                case vtntq.zgmez:
                    status = ofxoa.zxigg;
                    break;
                case vtntq.snpes:
                    status = ofxoa.lfpkp;
                    break;
                case vtntq.lbtat:
                    status = ofxoa.wyctg;
                    break;
                case vtntq.khpjz:
                    status = ofxoa.gjpvd;
                    break;
                default:
                    status = ofxoa.wyctg;
                    break;
            }
            pkjra = status;
        }
    }
}
