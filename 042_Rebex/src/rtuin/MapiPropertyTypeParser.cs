/*
 * Translates MAPI property type names to fpyqo members through one string switch; scalar and array
 * forms are separate cases, and unknown names raise InvalidOperationException.
 */
namespace rtuin {
    internal class MapiPropertyTypeParser {
        public static fpyqo Parse(string value) {
            string key = value;
            // Each case compares the entire string ordinally, so "String" returns piapc and
            // "StringArray" returns xrtti; a name is never split into a base type plus an "Array"
            // suffix.
            switch (key) {
            case "ApplicationTime":
                return fpyqo.iphyh;
            case "ApplicationTimeArray":
                return fpyqo.eqyvp;
            case "Binary":
                return fpyqo.gzqsp;
            case "BinaryArray":
                return fpyqo.bxyel;
            case "Boolean":
                return fpyqo.athmq;
            case "CLSID":
                return fpyqo.ldtrd;
            case "CLSIDArray":
                return fpyqo.rzync;
            case "Currency":
                return fpyqo.pitno;
            case "CurrencyArray":
                return fpyqo.ybmbg;
            case "Double":
                return fpyqo.varmd;
            case "DoubleArray":
                return fpyqo.znfme;
            // "Error" here yields fpyqo.efjwv; the same text given to another parser maps to that
            // parser's own enum, since each switch is independent.
            case "Error":
                return fpyqo.efjwv;
            case "Float":
                return fpyqo.cdodj;
            case "FloatArray":
                return fpyqo.cxhwz;
            case "Integer":
                return fpyqo.hclus;
            case "IntegerArray":
                return fpyqo.jpktf;
            case "Long":
                return fpyqo.srvtq;
            case "LongArray":
                return fpyqo.lhpze;
            // The four-letter text "Null" maps to odiyu, whereas a null reference matches no case
            // and reaches the throw below.
            case "Null":
                return fpyqo.odiyu;
            case "Object":
                return fpyqo.ajmeh;
            case "ObjectArray":
                return fpyqo.oncbb;
            case "Short":
                return fpyqo.gxfyj;
            case "ShortArray":
                return fpyqo.iegyf;
            case "SystemTime":
                return fpyqo.eleqq;
            case "SystemTimeArray":
                return fpyqo.phlzf;
            case "String":
                return fpyqo.piapc;
            case "StringArray":
                return fpyqo.xrtti;
            }
            // The rejected value is handed to hhbsn.ojryw together with the message text.
            throw new System.InvalidOperationException(hhbsn.ojryw("Could not parse string enum value \'{0}\' to enum type \'MapiPropertyTypeType\'.", value));
        }
    }
}
