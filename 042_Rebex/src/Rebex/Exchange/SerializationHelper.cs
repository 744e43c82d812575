/*
 * Writes an enum value to an XmlWriter by handing it to the converter that matches the value's
 * exact runtime type. One static method tests that type against a fixed chain of 128 enum types,
 * in order, and passes the writer and the unboxed value to the one converter whose type is equal.
 * The method keeps no state between calls and writes nothing itself, so all output comes from the
 * chosen converter's Write. A value whose type is not in the chain fails every test, and the call
 * returns with nothing written and no exception.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
namespace Rebex.Exchange {
    /// <summary>
    /// Holds only the static method below and declares no fields, so calls share no state except
    /// the writer each caller passes in.
    /// </summary>
    internal class SerializationHelper {
        /// <summary>
        /// Precondition: value must be non-null, because the first test calls value.GetType() on
        /// it. writer is not checked here and goes straight to the chosen converter. Example: a
        /// boxed ExchangeEnum3 fails the ExchangeEnum1 and ExchangeEnum2 tests, matches the third,
        /// runs ExchangeEnum3Converter.Write once and returns.
        /// </summary>
        public static void WriteValueType(XmlWriter writer, System.Enum value) {
            // Matching uses exact Type equality. A null Nullable<ExchangeEnum1> boxes to null and
            // throws NullReferenceException here before any branch is taken. A non-null one boxes
            // as a plain ExchangeEnum1 and matches this test.
            if (value.GetType() == typeof(ExchangeEnum1)) {
                // The cast goes from System.Enum through object to the specific enum, which is an
                // unboxing conversion. The test above already proved the runtime type equal, so
                // this unbox cannot throw InvalidCastException, and the same holds in every branch
                // below.
                ExchangeEnum1Converter.Write(writer, (ExchangeEnum1)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum2)) {
                // Each else-if calls value.GetType() again on the same boxed value and gets the
                // same Type each time. Because all listed types are distinct, at most one test can
                // succeed, so each call runs at most one converter.
                ExchangeEnum2Converter.Write(writer, (ExchangeEnum2)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum3)) {
                ExchangeEnum3Converter.Write(writer, (ExchangeEnum3)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum4)) {
                ExchangeEnum4Converter.Write(writer, (ExchangeEnum4)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum5)) {
                // Enum types cannot be derived from, so the exact equality test picks the same
                // branch that an is-pattern on ExchangeEnum5 would. No subtype of a listed enum
                // can slip past its branch.
                ExchangeEnum5Converter.Write(writer, (ExchangeEnum5)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum6)) {
                ExchangeEnum6Converter.Write(writer, (ExchangeEnum6)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum7)) {
                ExchangeEnum7Converter.Write(writer, (ExchangeEnum7)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum8)) {
                ExchangeEnum8Converter.Write(writer, (ExchangeEnum8)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum9)) {
                ExchangeEnum9Converter.Write(writer, (ExchangeEnum9)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum10)) {
                // A value of ExchangeEnum10 reaches this call after ten comparisons: one failed
                // test each for ExchangeEnum1 to ExchangeEnum9, then the matching one.
                ExchangeEnum10Converter.Write(writer, (ExchangeEnum10)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum11)) {
                ExchangeEnum11Converter.Write(writer, (ExchangeEnum11)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum12)) {
                ExchangeEnum12Converter.Write(writer, (ExchangeEnum12)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum13)) {
                ExchangeEnum13Converter.Write(writer, (ExchangeEnum13)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum14)) {
                // Selection depends on the enum type, not on the underlying number. For example,
                // an ExchangeEnum14 holding 1 comes here, while an ExchangeEnum15 holding 1 goes
                // to ExchangeEnum15Converter in the next branch.
                ExchangeEnum14Converter.Write(writer, (ExchangeEnum14)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum15)) {
                ExchangeEnum15Converter.Write(writer, (ExchangeEnum15)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum16)) {
                ExchangeEnum16Converter.Write(writer, (ExchangeEnum16)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum17)) {
                ExchangeEnum17Converter.Write(writer, (ExchangeEnum17)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum18)) {
                ExchangeEnum18Converter.Write(writer, (ExchangeEnum18)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum19)) {
                ExchangeEnum19Converter.Write(writer, (ExchangeEnum19)(object)value);
            }
            else 
			if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType)) {
                // Only this branch names its type with the full Rebex.Exchange namespace, which
                // binds to that type no matter what other type of the same short name is in scope.
                // It is the 20th test, between ExchangeEnum19 and ExchangeEnum20, so every
                // numbered type after it sits one place later than its number.
                SensitivityChoicesTypeConverter.Write(writer, (Rebex.Exchange.SensitivityChoicesType)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum20)) {
                // Because SensitivityChoicesType holds slot 20, ExchangeEnum20 is the 21st test.
                // For N from 20 to 127, ExchangeEnumN is compared at position N + 1, so this call
                // runs after 21 comparisons.
                ExchangeEnum20Converter.Write(writer, (ExchangeEnum20)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum21)) {
                ExchangeEnum21Converter.Write(writer, (ExchangeEnum21)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum22)) {
                ExchangeEnum22Converter.Write(writer, (ExchangeEnum22)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum23)) {
                ExchangeEnum23Converter.Write(writer, (ExchangeEnum23)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum24)) {
                ExchangeEnum24Converter.Write(writer, (ExchangeEnum24)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum25)) {
                ExchangeEnum25Converter.Write(writer, (ExchangeEnum25)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum26)) {
                ExchangeEnum26Converter.Write(writer, (ExchangeEnum26)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum27)) {
                ExchangeEnum27Converter.Write(writer, (ExchangeEnum27)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum28)) {
                ExchangeEnum28Converter.Write(writer, (ExchangeEnum28)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum29)) {
                ExchangeEnum29Converter.Write(writer, (ExchangeEnum29)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum30)) {
                ExchangeEnum30Converter.Write(writer, (ExchangeEnum30)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum31)) {
                ExchangeEnum31Converter.Write(writer, (ExchangeEnum31)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum32)) {
                ExchangeEnum32Converter.Write(writer, (ExchangeEnum32)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum33)) {
                ExchangeEnum33Converter.Write(writer, (ExchangeEnum33)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum34)) {
                ExchangeEnum34Converter.Write(writer, (ExchangeEnum34)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum35)) {
                ExchangeEnum35Converter.Write(writer, (ExchangeEnum35)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum36)) {
                ExchangeEnum36Converter.Write(writer, (ExchangeEnum36)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum37)) {
                ExchangeEnum37Converter.Write(writer, (ExchangeEnum37)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum38)) {
                ExchangeEnum38Converter.Write(writer, (ExchangeEnum38)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum39)) {
                ExchangeEnum39Converter.Write(writer, (ExchangeEnum39)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum40)) {
                // There is no try or catch here. If ExchangeEnum40Converter.Write throws, the
                // exception reaches the caller unchanged, and the writer keeps whatever the
                // converter had written before it failed.
                ExchangeEnum40Converter.Write(writer, (ExchangeEnum40)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum41)) {
                ExchangeEnum41Converter.Write(writer, (ExchangeEnum41)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum42)) {
                ExchangeEnum42Converter.Write(writer, (ExchangeEnum42)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum43)) {
                ExchangeEnum43Converter.Write(writer, (ExchangeEnum43)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum44)) {
                ExchangeEnum44Converter.Write(writer, (ExchangeEnum44)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum45)) {
                ExchangeEnum45Converter.Write(writer, (ExchangeEnum45)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum46)) {
                ExchangeEnum46Converter.Write(writer, (ExchangeEnum46)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum47)) {
                ExchangeEnum47Converter.Write(writer, (ExchangeEnum47)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum48)) {
                ExchangeEnum48Converter.Write(writer, (ExchangeEnum48)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum49)) {
                ExchangeEnum49Converter.Write(writer, (ExchangeEnum49)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum50)) {
                // Any number cast to ExchangeEnum50, including one that matches no named member,
                // still has this runtime type and reaches this converter. This method checks no
                // range, so handling such values is left to the converter.
                ExchangeEnum50Converter.Write(writer, (ExchangeEnum50)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum51)) {
                ExchangeEnum51Converter.Write(writer, (ExchangeEnum51)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum52)) {
                ExchangeEnum52Converter.Write(writer, (ExchangeEnum52)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum53)) {
                ExchangeEnum53Converter.Write(writer, (ExchangeEnum53)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum54)) {
                ExchangeEnum54Converter.Write(writer, (ExchangeEnum54)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum55)) {
                ExchangeEnum55Converter.Write(writer, (ExchangeEnum55)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum56)) {
                ExchangeEnum56Converter.Write(writer, (ExchangeEnum56)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum57)) {
                ExchangeEnum57Converter.Write(writer, (ExchangeEnum57)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum58)) {
                ExchangeEnum58Converter.Write(writer, (ExchangeEnum58)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum59)) {
                ExchangeEnum59Converter.Write(writer, (ExchangeEnum59)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum60)) {
                // Unboxing copies the stored value into a new ExchangeEnum60 argument. The
                // converter therefore works on its own copy and cannot change the boxed value the
                // caller holds.
                ExchangeEnum60Converter.Write(writer, (ExchangeEnum60)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum61)) {
                ExchangeEnum61Converter.Write(writer, (ExchangeEnum61)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum62)) {
                ExchangeEnum62Converter.Write(writer, (ExchangeEnum62)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum63)) {
                ExchangeEnum63Converter.Write(writer, (ExchangeEnum63)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum64)) {
                ExchangeEnum64Converter.Write(writer, (ExchangeEnum64)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum65)) {
                ExchangeEnum65Converter.Write(writer, (ExchangeEnum65)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum66)) {
                ExchangeEnum66Converter.Write(writer, (ExchangeEnum66)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum67)) {
                ExchangeEnum67Converter.Write(writer, (ExchangeEnum67)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum68)) {
                ExchangeEnum68Converter.Write(writer, (ExchangeEnum68)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum69)) {
                ExchangeEnum69Converter.Write(writer, (ExchangeEnum69)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum70)) {
                // A new enum type needs its own else-if and converter call in this chain. Without
                // one, values of that type fail all 128 tests and the method returns silently, and
                // the writer receives nothing from this call.
                ExchangeEnum70Converter.Write(writer, (ExchangeEnum70)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum71)) {
                ExchangeEnum71Converter.Write(writer, (ExchangeEnum71)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum72)) {
                ExchangeEnum72Converter.Write(writer, (ExchangeEnum72)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum73)) {
                ExchangeEnum73Converter.Write(writer, (ExchangeEnum73)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum74)) {
                ExchangeEnum74Converter.Write(writer, (ExchangeEnum74)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum75)) {
                ExchangeEnum75Converter.Write(writer, (ExchangeEnum75)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum76)) {
                ExchangeEnum76Converter.Write(writer, (ExchangeEnum76)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum77)) {
                ExchangeEnum77Converter.Write(writer, (ExchangeEnum77)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum78)) {
                ExchangeEnum78Converter.Write(writer, (ExchangeEnum78)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum79)) {
                ExchangeEnum79Converter.Write(writer, (ExchangeEnum79)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum80)) {
                // This method opens and closes no element or attribute of its own.
                // ExchangeEnum80Converter.Write, like every converter here, gets the writer in
                // exactly the state the caller left it, so the caller decides where the
                // converter's output lands in the document.
                ExchangeEnum80Converter.Write(writer, (ExchangeEnum80)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum81)) {
                ExchangeEnum81Converter.Write(writer, (ExchangeEnum81)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum82)) {
                ExchangeEnum82Converter.Write(writer, (ExchangeEnum82)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum83)) {
                ExchangeEnum83Converter.Write(writer, (ExchangeEnum83)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum84)) {
                ExchangeEnum84Converter.Write(writer, (ExchangeEnum84)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum85)) {
                ExchangeEnum85Converter.Write(writer, (ExchangeEnum85)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum86)) {
                ExchangeEnum86Converter.Write(writer, (ExchangeEnum86)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum87)) {
                ExchangeEnum87Converter.Write(writer, (ExchangeEnum87)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum88)) {
                ExchangeEnum88Converter.Write(writer, (ExchangeEnum88)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum89)) {
                ExchangeEnum89Converter.Write(writer, (ExchangeEnum89)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum90)) {
                ExchangeEnum90Converter.Write(writer, (ExchangeEnum90)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum91)) {
                ExchangeEnum91Converter.Write(writer, (ExchangeEnum91)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum92)) {
                ExchangeEnum92Converter.Write(writer, (ExchangeEnum92)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum93)) {
                ExchangeEnum93Converter.Write(writer, (ExchangeEnum93)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum94)) {
                ExchangeEnum94Converter.Write(writer, (ExchangeEnum94)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum95)) {
                ExchangeEnum95Converter.Write(writer, (ExchangeEnum95)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum96)) {
                ExchangeEnum96Converter.Write(writer, (ExchangeEnum96)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum97)) {
                ExchangeEnum97Converter.Write(writer, (ExchangeEnum97)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum98)) {
                ExchangeEnum98Converter.Write(writer, (ExchangeEnum98)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum99)) {
                ExchangeEnum99Converter.Write(writer, (ExchangeEnum99)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum100)) {
                // Worked count: ExchangeEnum100 sits at position 101, so a value of it is compared
                // against 100 earlier types and fails each before this call runs.
                ExchangeEnum100Converter.Write(writer, (ExchangeEnum100)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum101)) {
                ExchangeEnum101Converter.Write(writer, (ExchangeEnum101)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum102)) {
                ExchangeEnum102Converter.Write(writer, (ExchangeEnum102)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum103)) {
                ExchangeEnum103Converter.Write(writer, (ExchangeEnum103)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum104)) {
                ExchangeEnum104Converter.Write(writer, (ExchangeEnum104)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum105)) {
                ExchangeEnum105Converter.Write(writer, (ExchangeEnum105)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum106)) {
                ExchangeEnum106Converter.Write(writer, (ExchangeEnum106)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum107)) {
                ExchangeEnum107Converter.Write(writer, (ExchangeEnum107)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum108)) {
                ExchangeEnum108Converter.Write(writer, (ExchangeEnum108)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum109)) {
                ExchangeEnum109Converter.Write(writer, (ExchangeEnum109)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum110)) {
                // Since at most one test can match, reordering the branches, say moving
                // ExchangeEnum110 to the top, changes only how many comparisons run for each type.
                // It never changes which converter a given value reaches.
                ExchangeEnum110Converter.Write(writer, (ExchangeEnum110)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum111)) {
                ExchangeEnum111Converter.Write(writer, (ExchangeEnum111)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum112)) {
                ExchangeEnum112Converter.Write(writer, (ExchangeEnum112)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum113)) {
                ExchangeEnum113Converter.Write(writer, (ExchangeEnum113)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum114)) {
                ExchangeEnum114Converter.Write(writer, (ExchangeEnum114)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum115)) {
                ExchangeEnum115Converter.Write(writer, (ExchangeEnum115)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum116)) {
                ExchangeEnum116Converter.Write(writer, (ExchangeEnum116)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum117)) {
                ExchangeEnum117Converter.Write(writer, (ExchangeEnum117)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum118)) {
                ExchangeEnum118Converter.Write(writer, (ExchangeEnum118)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum119)) {
                ExchangeEnum119Converter.Write(writer, (ExchangeEnum119)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum120)) {
                // Casting System.Enum straight to ExchangeEnum120 would also compile as an
                // unboxing conversion. The intermediate object step does not change the result.
                ExchangeEnum120Converter.Write(writer, (ExchangeEnum120)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum121)) {
                ExchangeEnum121Converter.Write(writer, (ExchangeEnum121)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum122)) {
                ExchangeEnum122Converter.Write(writer, (ExchangeEnum122)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum123)) {
                ExchangeEnum123Converter.Write(writer, (ExchangeEnum123)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum124)) {
                ExchangeEnum124Converter.Write(writer, (ExchangeEnum124)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum125)) {
                ExchangeEnum125Converter.Write(writer, (ExchangeEnum125)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum126)) {
                ExchangeEnum126Converter.Write(writer, (ExchangeEnum126)(object)value);
            }
            else 
			if (value.GetType() == typeof(ExchangeEnum127)) {
                // This is the last test, the 128th. A value of ExchangeEnum127 passes every
                // earlier comparison before reaching it. A value of an unlisted enum type makes
                // the same 128 comparisons, and because no final else follows, the method ends
                // without calling any converter.
                ExchangeEnum127Converter.Write(writer, (ExchangeEnum127)(object)value);
            }
        }
    }
}
