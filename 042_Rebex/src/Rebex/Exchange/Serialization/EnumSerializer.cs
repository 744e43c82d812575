/*
 * Sends a boxed enum value to the XML writing routine that belongs to its concrete enum type.
 * WriteEnum is the only member and the only entry point. It walks an if/else-if chain of exact
 * runtime-type matches. On a match it unboxes the value to that type and passes it, with the same
 * XmlWriter, to the static Write method of the paired serializer class. Nothing is stored between
 * calls, and this method writes nothing itself, so the XML produced depends entirely on the chosen
 * serializer.
 */
using System;
using System.Xml;

namespace Rebex.Exchange.Serialization
{
    /// <summary>
    /// Serializes all used enums in Rebex.Exchange library.
    /// </summary>
    internal class EnumSerializer
    {
        /// <summary>
        /// Writes the enum value using the serializer of its type.
        /// </summary>
        /// <param name="writer">The writer to write to.</param>
        /// <param name="value">The Enum to write.</param>
        public static void WriteEnum(XmlWriter writer, Enum value)
        {
            // Matching compares Type objects for equality rather than using an is-check, which
            // gives the same answer here because enum types cannot be derived from. A null value
            // throws NullReferenceException at this first GetType call, before any branch runs.
            // GetType is called again in every later else-if, so a type further down the chain
            // costs one extra call and comparison for each branch above it.
            if (value.GetType() == typeof(EnumType001))
            {
                // The cast unboxes the Enum reference back to its value type. This branch is
                // entered only on an exact type match, so the cast cannot throw
                // InvalidCastException. Example: a boxed EnumType001 matches on the first
                // comparison and is written with no further checks.
                EnumType001Serializer.Write(writer, (EnumType001)value);
            }
            else if (value.GetType() == typeof(EnumType002))
            {
                // Example: a boxed EnumType002 fails the first comparison and matches this one, so
                // two type comparisons are made before EnumType002Serializer.Write receives the
                // unboxed value.
                EnumType002Serializer.Write(writer, (EnumType002)value);
            }
            else if (value.GetType() == typeof(EnumType003))
            {
                EnumType003Serializer.Write(writer, (EnumType003)value);
            }
            else if (value.GetType() == typeof(EnumType004))
            {
                EnumType004Serializer.Write(writer, (EnumType004)value);
            }
            else if (value.GetType() == typeof(EnumType005))
            {
                // Every branch has the same three steps: compare the type, unbox, then call the
                // matching serializer. A new enum type needs its own branch of this shape plus its
                // own serializer. If the type in the comparison and the type in the cast differ,
                // the unbox throws InvalidCastException at run time instead of writing.
                EnumType005Serializer.Write(writer, (EnumType005)value);
            }
            else if (value.GetType() == typeof(EnumType006))
            {
                EnumType006Serializer.Write(writer, (EnumType006)value);
            }
            else if (value.GetType() == typeof(EnumType007))
            {
                EnumType007Serializer.Write(writer, (EnumType007)value);
            }
            else if (value.GetType() == typeof(EnumType008))
            {
                // Matching looks only at the type, never at the numeric value. EnumType008 holding
                // 0 and EnumType009 holding 0 go to two different serializers, and an EnumType008
                // value with no named member still reaches EnumType008Serializer.Write unchanged.
                EnumType008Serializer.Write(writer, (EnumType008)value);
            }
            else if (value.GetType() == typeof(EnumType009))
            {
                EnumType009Serializer.Write(writer, (EnumType009)value);
            }
            else if (value.GetType() == typeof(EnumType010))
            {
                // Every type in the chain is distinct, so moving a branch never changes which
                // serializer runs. It changes only how many comparisons happen before the match.
                EnumType010Serializer.Write(writer, (EnumType010)value);
            }
            else if (value.GetType() == typeof(EnumType011))
            {
                EnumType011Serializer.Write(writer, (EnumType011)value);
            }
            else if (value.GetType() == typeof(EnumType012))
            {
                EnumType012Serializer.Write(writer, (EnumType012)value);
            }
            else if (value.GetType() == typeof(EnumType013))
            {
                // A Nullable enum that has a value boxes to its underlying enum type. A boxed
                // EnumType013? holding a value therefore matches here as EnumType013. A Nullable
                // holding no value boxes to null and fails at the first GetType call instead.
                EnumType013Serializer.Write(writer, (EnumType013)value);
            }
            else if (value.GetType() == typeof(EnumType014))
            {
                EnumType014Serializer.Write(writer, (EnumType014)value);
            }
            else if (value.GetType() == typeof(EnumType015))
            {
                EnumType015Serializer.Write(writer, (EnumType015)value);
            }
            else if (value.GetType() == typeof(EnumType016))
            {
                EnumType016Serializer.Write(writer, (EnumType016)value);
            }
            else if (value.GetType() == typeof(EnumType017))
            {
                EnumType017Serializer.Write(writer, (EnumType017)value);
            }
            else if (value.GetType() == typeof(EnumType018))
            {
                EnumType018Serializer.Write(writer, (EnumType018)value);
            }
            else if (value.GetType() == typeof(EnumType019))
            {
                EnumType019Serializer.Write(writer, (EnumType019)value);
            }
            else if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
            {
                // SensitivityChoicesType is written with its Rebex.Exchange namespace prefix,
                // unlike the numbered types around it. It sits between EnumType019 and
                // EnumType021, so a boxed SensitivityChoicesType value is matched on the twentieth
                // comparison after nineteen misses.
                SensitivityChoicesTypeSerializer.Write(writer, (Rebex.Exchange.SensitivityChoicesType)value);
            }
            else if (value.GetType() == typeof(EnumType021))
            {
                // The numbered sequence resumes here after the SensitivityChoicesType branch. Each
                // EnumTypeNNN is paired with the serializer class of the same name plus the
                // Serializer suffix.
                EnumType021Serializer.Write(writer, (EnumType021)value);
            }
            else if (value.GetType() == typeof(EnumType022))
            {
                EnumType022Serializer.Write(writer, (EnumType022)value);
            }
            else if (value.GetType() == typeof(EnumType023))
            {
                EnumType023Serializer.Write(writer, (EnumType023)value);
            }
            else if (value.GetType() == typeof(EnumType024))
            {
                EnumType024Serializer.Write(writer, (EnumType024)value);
            }
            else if (value.GetType() == typeof(EnumType025))
            {
                EnumType025Serializer.Write(writer, (EnumType025)value);
            }
            else if (value.GetType() == typeof(EnumType026))
            {
                EnumType026Serializer.Write(writer, (EnumType026)value);
            }
            else if (value.GetType() == typeof(EnumType027))
            {
                EnumType027Serializer.Write(writer, (EnumType027)value);
            }
            else if (value.GetType() == typeof(EnumType028))
            {
                EnumType028Serializer.Write(writer, (EnumType028)value);
            }
            else if (value.GetType() == typeof(EnumType029))
            {
                EnumType029Serializer.Write(writer, (EnumType029)value);
            }
            else if (value.GetType() == typeof(EnumType030))
            {
                // The writer is passed through unchanged and is not flushed or closed here.
                // Whatever state the serializer leaves it in is what the caller gets back.
                EnumType030Serializer.Write(writer, (EnumType030)value);
            }
            else if (value.GetType() == typeof(EnumType031))
            {
                EnumType031Serializer.Write(writer, (EnumType031)value);
            }
            else if (value.GetType() == typeof(EnumType032))
            {
                EnumType032Serializer.Write(writer, (EnumType032)value);
            }
            else if (value.GetType() == typeof(EnumType033))
            {
                EnumType033Serializer.Write(writer, (EnumType033)value);
            }
            else if (value.GetType() == typeof(EnumType034))
            {
                EnumType034Serializer.Write(writer, (EnumType034)value);
            }
            else if (value.GetType() == typeof(EnumType035))
            {
                EnumType035Serializer.Write(writer, (EnumType035)value);
            }
            else if (value.GetType() == typeof(EnumType036))
            {
                EnumType036Serializer.Write(writer, (EnumType036)value);
            }
            else if (value.GetType() == typeof(EnumType037))
            {
                EnumType037Serializer.Write(writer, (EnumType037)value);
            }
            else if (value.GetType() == typeof(EnumType038))
            {
                EnumType038Serializer.Write(writer, (EnumType038)value);
            }
            else if (value.GetType() == typeof(EnumType039))
            {
                EnumType039Serializer.Write(writer, (EnumType039)value);
            }
            else if (value.GetType() == typeof(EnumType040))
            {
                // Example: a boxed EnumType040 fails thirty-nine comparisons and matches this
                // fortieth one. Each failed comparison costs one GetType call and one Type
                // equality test.
                EnumType040Serializer.Write(writer, (EnumType040)value);
            }
            else if (value.GetType() == typeof(EnumType041))
            {
                EnumType041Serializer.Write(writer, (EnumType041)value);
            }
            else if (value.GetType() == typeof(EnumType042))
            {
                EnumType042Serializer.Write(writer, (EnumType042)value);
            }
            else if (value.GetType() == typeof(EnumType043))
            {
                EnumType043Serializer.Write(writer, (EnumType043)value);
            }
            else if (value.GetType() == typeof(EnumType044))
            {
                EnumType044Serializer.Write(writer, (EnumType044)value);
            }
            else if (value.GetType() == typeof(EnumType045))
            {
                EnumType045Serializer.Write(writer, (EnumType045)value);
            }
            else if (value.GetType() == typeof(EnumType046))
            {
                EnumType046Serializer.Write(writer, (EnumType046)value);
            }
            else if (value.GetType() == typeof(EnumType047))
            {
                EnumType047Serializer.Write(writer, (EnumType047)value);
            }
            else if (value.GetType() == typeof(EnumType048))
            {
                EnumType048Serializer.Write(writer, (EnumType048)value);
            }
            else if (value.GetType() == typeof(EnumType049))
            {
                EnumType049Serializer.Write(writer, (EnumType049)value);
            }
            else if (value.GetType() == typeof(EnumType050))
            {
                // The method keeps no fields and no static state. Concurrent calls share nothing
                // through this class, and any sharing would have to come through the writer passed
                // in or the serializers called.
                EnumType050Serializer.Write(writer, (EnumType050)value);
            }
            else if (value.GetType() == typeof(EnumType051))
            {
                EnumType051Serializer.Write(writer, (EnumType051)value);
            }
            else if (value.GetType() == typeof(EnumType052))
            {
                EnumType052Serializer.Write(writer, (EnumType052)value);
            }
            else if (value.GetType() == typeof(EnumType053))
            {
                EnumType053Serializer.Write(writer, (EnumType053)value);
            }
            else if (value.GetType() == typeof(EnumType054))
            {
                EnumType054Serializer.Write(writer, (EnumType054)value);
            }
            else if (value.GetType() == typeof(EnumType055))
            {
                EnumType055Serializer.Write(writer, (EnumType055)value);
            }
            else if (value.GetType() == typeof(EnumType056))
            {
                EnumType056Serializer.Write(writer, (EnumType056)value);
            }
            else if (value.GetType() == typeof(EnumType057))
            {
                EnumType057Serializer.Write(writer, (EnumType057)value);
            }
            else if (value.GetType() == typeof(EnumType058))
            {
                EnumType058Serializer.Write(writer, (EnumType058)value);
            }
            else if (value.GetType() == typeof(EnumType059))
            {
                EnumType059Serializer.Write(writer, (EnumType059)value);
            }
            else if (value.GetType() == typeof(EnumType060))
            {
                // Example: an EnumType060 value passes through fifty-nine failed comparisons
                // before EnumType060Serializer.Write is called. A type listed earlier pays less,
                // for instance EnumType005, which matches on the fifth test.
                EnumType060Serializer.Write(writer, (EnumType060)value);
            }
            else if (value.GetType() == typeof(EnumType061))
            {
                EnumType061Serializer.Write(writer, (EnumType061)value);
            }
            else if (value.GetType() == typeof(EnumType062))
            {
                EnumType062Serializer.Write(writer, (EnumType062)value);
            }
            else if (value.GetType() == typeof(EnumType063))
            {
                EnumType063Serializer.Write(writer, (EnumType063)value);
            }
            else if (value.GetType() == typeof(EnumType064))
            {
                EnumType064Serializer.Write(writer, (EnumType064)value);
            }
            else if (value.GetType() == typeof(EnumType065))
            {
                EnumType065Serializer.Write(writer, (EnumType065)value);
            }
            else if (value.GetType() == typeof(EnumType066))
            {
                EnumType066Serializer.Write(writer, (EnumType066)value);
            }
            else if (value.GetType() == typeof(EnumType067))
            {
                EnumType067Serializer.Write(writer, (EnumType067)value);
            }
            else if (value.GetType() == typeof(EnumType068))
            {
                EnumType068Serializer.Write(writer, (EnumType068)value);
            }
            else if (value.GetType() == typeof(EnumType069))
            {
                EnumType069Serializer.Write(writer, (EnumType069)value);
            }
            else if (value.GetType() == typeof(EnumType070))
            {
                // Each serializer call receives the concrete enum type, not Enum. The compiler
                // therefore selects the Write overload that takes this exact type, and the boxed
                // Enum is never passed on to it.
                EnumType070Serializer.Write(writer, (EnumType070)value);
            }
            else if (value.GetType() == typeof(EnumType071))
            {
                EnumType071Serializer.Write(writer, (EnumType071)value);
            }
            else if (value.GetType() == typeof(EnumType072))
            {
                EnumType072Serializer.Write(writer, (EnumType072)value);
            }
            else if (value.GetType() == typeof(EnumType073))
            {
                EnumType073Serializer.Write(writer, (EnumType073)value);
            }
            else if (value.GetType() == typeof(EnumType074))
            {
                EnumType074Serializer.Write(writer, (EnumType074)value);
            }
            else if (value.GetType() == typeof(EnumType075))
            {
                EnumType075Serializer.Write(writer, (EnumType075)value);
            }
            else if (value.GetType() == typeof(EnumType076))
            {
                EnumType076Serializer.Write(writer, (EnumType076)value);
            }
            else if (value.GetType() == typeof(EnumType077))
            {
                EnumType077Serializer.Write(writer, (EnumType077)value);
            }
            else if (value.GetType() == typeof(EnumType078))
            {
                EnumType078Serializer.Write(writer, (EnumType078)value);
            }
            else if (value.GetType() == typeof(EnumType079))
            {
                EnumType079Serializer.Write(writer, (EnumType079)value);
            }
            else if (value.GetType() == typeof(EnumType080))
            {
                // No branch catches exceptions. Anything thrown by a serializer's Write, or by the
                // XmlWriter it uses, propagates straight out of WriteEnum to the caller.
                EnumType080Serializer.Write(writer, (EnumType080)value);
            }
            else if (value.GetType() == typeof(EnumType081))
            {
                EnumType081Serializer.Write(writer, (EnumType081)value);
            }
            else if (value.GetType() == typeof(EnumType082))
            {
                EnumType082Serializer.Write(writer, (EnumType082)value);
            }
            else if (value.GetType() == typeof(EnumType083))
            {
                EnumType083Serializer.Write(writer, (EnumType083)value);
            }
            else if (value.GetType() == typeof(EnumType084))
            {
                EnumType084Serializer.Write(writer, (EnumType084)value);
            }
            else if (value.GetType() == typeof(EnumType085))
            {
                EnumType085Serializer.Write(writer, (EnumType085)value);
            }
            else if (value.GetType() == typeof(EnumType086))
            {
                EnumType086Serializer.Write(writer, (EnumType086)value);
            }
            else if (value.GetType() == typeof(EnumType087))
            {
                EnumType087Serializer.Write(writer, (EnumType087)value);
            }
            else if (value.GetType() == typeof(EnumType088))
            {
                EnumType088Serializer.Write(writer, (EnumType088)value);
            }
            else if (value.GetType() == typeof(EnumType089))
            {
                EnumType089Serializer.Write(writer, (EnumType089)value);
            }
            else if (value.GetType() == typeof(EnumType090))
            {
                // Example: a boxed EnumType090 reaches this ninetieth test. Once it matches, none
                // of the remaining else-if conditions below are evaluated, so at most one
                // serializer runs per call.
                EnumType090Serializer.Write(writer, (EnumType090)value);
            }
            else if (value.GetType() == typeof(EnumType091))
            {
                EnumType091Serializer.Write(writer, (EnumType091)value);
            }
            else if (value.GetType() == typeof(EnumType092))
            {
                EnumType092Serializer.Write(writer, (EnumType092)value);
            }
            else if (value.GetType() == typeof(EnumType093))
            {
                EnumType093Serializer.Write(writer, (EnumType093)value);
            }
            else if (value.GetType() == typeof(EnumType094))
            {
                EnumType094Serializer.Write(writer, (EnumType094)value);
            }
            else if (value.GetType() == typeof(EnumType095))
            {
                EnumType095Serializer.Write(writer, (EnumType095)value);
            }
            else if (value.GetType() == typeof(EnumType096))
            {
                EnumType096Serializer.Write(writer, (EnumType096)value);
            }
            else if (value.GetType() == typeof(EnumType097))
            {
                EnumType097Serializer.Write(writer, (EnumType097)value);
            }
            else if (value.GetType() == typeof(EnumType098))
            {
                EnumType098Serializer.Write(writer, (EnumType098)value);
            }
            else if (value.GetType() == typeof(EnumType099))
            {
                EnumType099Serializer.Write(writer, (EnumType099)value);
            }
            else if (value.GetType() == typeof(EnumType100))
            {
                // Example: an EnumType100 value is matched on the hundredth comparison. The
                // ninety-nine failed tests above it all run first, so the cost of reaching a
                // branch grows linearly with its position.
                EnumType100Serializer.Write(writer, (EnumType100)value);
            }
            else if (value.GetType() == typeof(EnumType101))
            {
                EnumType101Serializer.Write(writer, (EnumType101)value);
            }
            else if (value.GetType() == typeof(EnumType102))
            {
                EnumType102Serializer.Write(writer, (EnumType102)value);
            }
            else if (value.GetType() == typeof(EnumType103))
            {
                EnumType103Serializer.Write(writer, (EnumType103)value);
            }
            else if (value.GetType() == typeof(EnumType104))
            {
                EnumType104Serializer.Write(writer, (EnumType104)value);
            }
            else if (value.GetType() == typeof(EnumType105))
            {
                EnumType105Serializer.Write(writer, (EnumType105)value);
            }
            else if (value.GetType() == typeof(EnumType106))
            {
                EnumType106Serializer.Write(writer, (EnumType106)value);
            }
            else if (value.GetType() == typeof(EnumType107))
            {
                EnumType107Serializer.Write(writer, (EnumType107)value);
            }
            else if (value.GetType() == typeof(EnumType108))
            {
                EnumType108Serializer.Write(writer, (EnumType108)value);
            }
            else if (value.GetType() == typeof(EnumType109))
            {
                EnumType109Serializer.Write(writer, (EnumType109)value);
            }
            else if (value.GetType() == typeof(EnumType110))
            {
                // Two branches for the same type would never both run. The first one in the chain
                // would always win and the second would be unreachable, so each type must appear
                // only once.
                EnumType110Serializer.Write(writer, (EnumType110)value);
            }
            else if (value.GetType() == typeof(EnumType111))
            {
                EnumType111Serializer.Write(writer, (EnumType111)value);
            }
            else if (value.GetType() == typeof(EnumType112))
            {
                EnumType112Serializer.Write(writer, (EnumType112)value);
            }
            else if (value.GetType() == typeof(EnumType113))
            {
                EnumType113Serializer.Write(writer, (EnumType113)value);
            }
            else if (value.GetType() == typeof(EnumType114))
            {
                EnumType114Serializer.Write(writer, (EnumType114)value);
            }
            else if (value.GetType() == typeof(EnumType115))
            {
                EnumType115Serializer.Write(writer, (EnumType115)value);
            }
            else if (value.GetType() == typeof(EnumType116))
            {
                EnumType116Serializer.Write(writer, (EnumType116)value);
            }
            else if (value.GetType() == typeof(EnumType117))
            {
                EnumType117Serializer.Write(writer, (EnumType117)value);
            }
            else if (value.GetType() == typeof(EnumType118))
            {
                EnumType118Serializer.Write(writer, (EnumType118)value);
            }
            else if (value.GetType() == typeof(EnumType119))
            {
                EnumType119Serializer.Write(writer, (EnumType119)value);
            }
            else if (value.GetType() == typeof(EnumType120))
            {
                // Example: an EnumType120 value costs one hundred and nineteen failed comparisons
                // before its serializer is called. These are cheap reference comparisons of Type
                // objects, and no string names are compared.
                EnumType120Serializer.Write(writer, (EnumType120)value);
            }
            else if (value.GetType() == typeof(EnumType121))
            {
                EnumType121Serializer.Write(writer, (EnumType121)value);
            }
            else if (value.GetType() == typeof(EnumType122))
            {
                EnumType122Serializer.Write(writer, (EnumType122)value);
            }
            else if (value.GetType() == typeof(EnumType123))
            {
                EnumType123Serializer.Write(writer, (EnumType123)value);
            }
            else if (value.GetType() == typeof(EnumType124))
            {
                EnumType124Serializer.Write(writer, (EnumType124)value);
            }
            else if (value.GetType() == typeof(EnumType125))
            {
                EnumType125Serializer.Write(writer, (EnumType125)value);
            }
            else if (value.GetType() == typeof(EnumType126))
            {
                // The unboxing cast here follows the same rule as every other branch. It succeeds
                // only because the comparison above has already proved the runtime type is exactly
                // EnumType126.
                EnumType126Serializer.Write(writer, (EnumType126)value);
            }
            else if (value.GetType() == typeof(EnumType127))
            {
                EnumType127Serializer.Write(writer, (EnumType127)value);
            }
            else if (value.GetType() == typeof(EnumType128))
            {
                // This is the last branch, reached after 127 failed comparisons. An enum whose
                // type matches none of the branches, for example a System enum such as DayOfWeek,
                // falls off the end of the chain. The method then returns normally having written
                // nothing, and because it returns void the caller cannot tell that nothing was
                // written.
                EnumType128Serializer.Write(writer, (EnumType128)value);
            }
        }
    }
}
