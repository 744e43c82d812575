/*
 * Serializes recurrence patterns, recurrence ranges, occurrence details and time zone definitions
 * to XML through an XmlWriter, with one writer class for each value type. Each writer is obtained
 * from a static factory that asks cilai.uohqr for an instance under the key ns + "/" + name and,
 * only when that lookup returns null, constructs one and passes it to cilai.mmgtf. Writers for
 * common leading children are fetched once in constructors with a null name. Top-level writers
 * pick the concrete child writer by the value's exact runtime type. The order of calls inside each
 * jsriw is the order of the child elements in the output.
 */
using System;
using System.Xml;


namespace alvodor
{
    /// <summary>
    /// Writes a wrnwx as an optional wrapper holding first one pattern element, chosen from iupys,
    /// then one range element, chosen from elpqw.
    /// </summary>
    internal class xhkqb : nchqh<wrnwx>
    {
        /// <summary>
        /// These nine properties each hold the writer most recently fetched for one concrete
        /// pattern or range type, and are reassigned on every jsriw call that meets that type.
        /// </summary>
        private cccft weeklyWriter { get; set; }
        private xauln absoluteMonthlyWriter { get; set; }
        private qgbyc absoluteYearlyWriter { get; set; }
        private nxkij dailyWriter { get; set; }
        private lkxdu relativeMonthlyWriter { get; set; }
        private awtfh relativeYearlyWriter { get; set; }
        private bltxl endDateWriter { get; set; }
        private pkmnk noEndWriter { get; set; }
        private kujsd numberedWriter { get; set; }
        /// <summary>
        /// Returns the result of cilai.uohqr for the key ns + "/" + name when that is non-null,
        /// otherwise builds a new instance and hands it to cilai.mmgtf first; with ns N and name
        /// "X" the key is N + "/X". Every factory below follows this shape.
        /// </summary>
        public static xhkqb ojypa(string name, string ns)
        {
            xhkqb instance = cilai.uohqr<xhkqb>(ns + "/" + name);
            if (instance == null)
            {
                instance = new xhkqb(name, ns);
                cilai.mmgtf(instance);
            }
            return instance;
        }
        public xhkqb(string name, string ns) : base(name, ns)
        {
        }
        /// <summary>
        /// Emits the wrapper start, the pattern child, the range child, then the wrapper end;
        /// swapping the two blocks would swap their elements in the output.
        /// </summary>
        public override void jsriw(XmlWriter writer, wrnwx value)
        {
            // The wrapper is written only when uhbjz is set, using ugqqb.kaynr(tjnea) as prefix
            // and tjnea as namespace; the closing test below checks the same field, so start and
            // end stay paired.
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }
            // A null iupys writes no pattern element at all, and the range is still written.
            if (value.iupys != null)
            {
                // The checks compare exact runtime types, so an instance of a type derived from
                // frwgq matches none of these branches and writes no pattern element. At most one
                // branch can match because a value has only one runtime type.
                if (value.iupys.GetType() == typeof(frwgq))
                {
                    weeklyWriter = cccft.puyea("WeeklyRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
                    weeklyWriter.jsriw(writer, (frwgq)value.iupys);
                }

                if (value.iupys.GetType() == typeof(oftcx))
                {
                    absoluteMonthlyWriter = xauln.hckbx("AbsoluteMonthlyRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
                    absoluteMonthlyWriter.jsriw(writer, (oftcx)value.iupys);
                }

                if (value.iupys.GetType() == typeof(cfzou))
                {
                    absoluteYearlyWriter = qgbyc.vcmim("AbsoluteYearlyRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
                    absoluteYearlyWriter.jsriw(writer, (cfzou)value.iupys);
                }

                if (value.iupys.GetType() == typeof(yfanu))
                {
                    dailyWriter = nxkij.xwiub("DailyRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
                    dailyWriter.jsriw(writer, (yfanu)value.iupys);
                }

                if (value.iupys.GetType() == typeof(wlgjy))
                {
                    relativeMonthlyWriter = lkxdu.rssru("RelativeMonthlyRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
                    relativeMonthlyWriter.jsriw(writer, (wlgjy)value.iupys);
                }

                if (value.iupys.GetType() == typeof(qztnm))
                {
                    relativeYearlyWriter = awtfh.pqzpn("RelativeYearlyRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
                    relativeYearlyWriter.jsriw(writer, (qztnm)value.iupys);
                }
            }
            // The range follows the same exact-type rule: a null elpqw, or a type other than these
            // three, leaves the wrapper with only the pattern child.
            if (value.elpqw != null)
            {
                if (value.elpqw.GetType() == typeof(niebq))
                {
                    endDateWriter = bltxl.sfwmx("EndDateRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
                    endDateWriter.jsriw(writer, (niebq)value.elpqw);
                }

                if (value.elpqw.GetType() == typeof(owroh))
                {
                    noEndWriter = pkmnk.jqghw("NoEndRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
                    noEndWriter.jsriw(writer, (owroh)value.elpqw);
                }

                if (value.elpqw.GetType() == typeof(xvgjc))
                {
                    numberedWriter = kujsd.niyei("NumberedRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
                    numberedWriter.jsriw(writer, (xvgjc)value.elpqw);
                }
            }

            // Closes the wrapper opened above; child writers close their own elements, so this end
            // belongs to this writer's start.
            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }

    }

    /// <summary>
    /// Writes the shared base part of a pattern, which here has no child content of its own.
    /// </summary>
    internal class fhpic : cqnpr
    {
        public static fhpic wsimd(string name, string ns)
        {
            fhpic instance = cilai.uohqr<fhpic>(ns + "/" + name);
            if (instance == null)
            {
                instance = new fhpic(name, ns);
                cilai.mmgtf(instance);
            }
            return instance;
        }
        public fhpic(string name, string ns) : base(name, ns)
        {
        }
        /// <summary>
        /// The output depends only on uhbjz: an empty element when it is set, nothing when it is
        /// null. Nothing is read from value.
        /// </summary>
        public void upeaz(XmlWriter writer, toxay value)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }

            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }

    }

    /// <summary>
    /// Writes the leading part shared by interval-based patterns: the fhpic base part followed by
    /// Interval.
    /// </summary>
    internal class gbgsi : cqnpr
    {
        private fhpic patternWriter { get; set; }
        public static gbgsi yqzfz(string name, string ns)
        {
            gbgsi instance = cilai.uohqr<gbgsi>(ns + "/" + name);
            if (instance == null)
            {
                instance = new gbgsi(name, ns);
                cilai.mmgtf(instance);
            }
            return instance;
        }
        public gbgsi(string name, string ns) : base(name, ns)
        {
            // The helper is fetched with a null name, so its lookup key is ns + "/", because C#
            // concatenation treats null as an empty string.
            patternWriter = fhpic.wsimd(null, ns);
        }
        /// <summary>
        /// Writing order is the base part first, then the Interval child taken from value.fctcr.
        /// </summary>
        public void tcymh(XmlWriter writer, jydvo value)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }

            patternWriter.upeaz(writer, value);

            // Interval, like every leaf below, is passed through nvzew with the literal element
            // name and namespace plus a bitfo flag.
            nvzew.xyxyo(writer, value.fctcr, "Interval", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }

    }

    /// <summary>
    /// Writes a xauln pattern as the interval part followed by DayOfMonth from yvdqs.
    /// </summary>
    internal class xauln : nchqh<oftcx>
    {
        private gbgsi intervalWriter { get; set; }
        public static xauln hckbx(string name, string ns)
        {
            xauln instance = cilai.uohqr<xauln>(ns + "/" + name);
            if (instance == null)
            {
                instance = new xauln(name, ns);
                cilai.mmgtf(instance);
            }
            return instance;
        }
        public xauln(string name, string ns) : base(name, ns)
        {
            // The interval helper is resolved once here and reused on every jsriw call, unlike the
            // per-call lookups in xhkqb.
            intervalWriter = gbgsi.yqzfz(null, ns);
        }
        public override void jsriw(XmlWriter writer, oftcx value)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }

            // Interval must come before DayOfMonth; calling these two in the other order would
            // reverse the child elements.
            intervalWriter.tcymh(writer, value);

            nvzew.xyxyo(writer, value.yvdqs, "DayOfMonth", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }

    }

    /// <summary>
    /// Writes a cfzou pattern without an Interval: it goes straight to the fhpic base part, then
    /// DayOfMonth from bcjwc and Month from uihei.
    /// </summary>
    internal class qgbyc : nchqh<cfzou>
    {
        private fhpic patternWriter { get; set; }
        public static qgbyc vcmim(string name, string ns)
        {
            qgbyc instance = cilai.uohqr<qgbyc>(ns + "/" + name);
            if (instance == null)
            {
                instance = new qgbyc(name, ns);
                cilai.mmgtf(instance);
            }
            return instance;
        }
        public qgbyc(string name, string ns) : base(name, ns)
        {
            patternWriter = fhpic.wsimd(null, ns);
        }
        public override void jsriw(XmlWriter writer, cfzou value)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }

            patternWriter.upeaz(writer, value);

            // DayOfMonth uses nvzew.xyxyo while Month uses nvzew.cnbca; keep each field paired
            // with the method it is already passed to.
            nvzew.xyxyo(writer, value.bcjwc, "DayOfMonth", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

            nvzew.cnbca(writer, value.uihei, "Month", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }

    }

    /// <summary>
    /// Writes a qztnm pattern: base part, then DaysOfWeek, DayOfWeekIndex and Month. This writer is
    /// reused by kdyiw for time change rules.
    /// </summary>
    internal class awtfh : nchqh<qztnm>
    {
        private fhpic patternWriter { get; set; }
        public static awtfh pqzpn(string name, string ns)
        {
            awtfh instance = cilai.uohqr<awtfh>(ns + "/" + name);
            if (instance == null)
            {
                instance = new awtfh(name, ns);
                cilai.mmgtf(instance);
            }
            return instance;
        }
        public awtfh(string name, string ns) : base(name, ns)
        {
            patternWriter = fhpic.wsimd(null, ns);
        }
        /// <summary>
        /// Like qgbyc, this pattern has no Interval child, so patternWriter is called directly
        /// rather than through gbgsi.
        /// </summary>
        public override void jsriw(XmlWriter writer, qztnm value)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }

            patternWriter.upeaz(writer, value);

            // DaysOfWeek goes through ahnxp here, while DayOfWeekIndex and Month go through cnbca.
            nvzew.ahnxp(writer, value.tqnrf, "DaysOfWeek", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

            nvzew.cnbca(writer, value.vjsxi, "DayOfWeekIndex", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

            nvzew.cnbca(writer, value.bnnhu, "Month", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }

    }

    /// <summary>
    /// Writes a yfanu pattern, whose whole content is the interval part; no further fields are
    /// written.
    /// </summary>
    internal class nxkij : nchqh<yfanu>
    {
        private gbgsi intervalWriter { get; set; }
        public static nxkij xwiub(string name, string ns)
        {
            nxkij instance = cilai.uohqr<nxkij>(ns + "/" + name);
            if (instance == null)
            {
                instance = new nxkij(name, ns);
                cilai.mmgtf(instance);
            }
            return instance;
        }
        public nxkij(string name, string ns) : base(name, ns)
        {
            intervalWriter = gbgsi.yqzfz(null, ns);
        }
        public override void jsriw(XmlWriter writer, yfanu value)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }

            intervalWriter.tcymh(writer, value);

            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }

    }

    /// <summary>
    /// Writes a frwgq pattern as the interval part, then DaysOfWeek from xshnw and FirstDayOfWeek
    /// from akbln.
    /// </summary>
    internal class cccft : nchqh<frwgq>
    {
        private gbgsi intervalWriter { get; set; }
        public static cccft puyea(string name, string ns)
        {
            cccft instance = cilai.uohqr<cccft>(ns + "/" + name);
            if (instance == null)
            {
                instance = new cccft(name, ns);
                cilai.mmgtf(instance);
            }
            return instance;
        }
        public cccft(string name, string ns) : base(name, ns)
        {
            intervalWriter = gbgsi.yqzfz(null, ns);
        }
        public override void jsriw(XmlWriter writer, frwgq value)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }

            intervalWriter.tcymh(writer, value);

            // Both day fields go through ahnxp; FirstDayOfWeek follows DaysOfWeek in the output.
            nvzew.ahnxp(writer, value.xshnw, "DaysOfWeek", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

            nvzew.ahnxp(writer, value.akbln, "FirstDayOfWeek", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }

    }

    /// <summary>
    /// Writes a wlgjy pattern as the interval part, then DaysOfWeek from gnbww and DayOfWeekIndex
    /// from sznlw.
    /// </summary>
    internal class lkxdu : nchqh<wlgjy>
    {
        private gbgsi intervalWriter { get; set; }
        public static lkxdu rssru(string name, string ns)
        {
            lkxdu instance = cilai.uohqr<lkxdu>(ns + "/" + name);
            if (instance == null)
            {
                instance = new lkxdu(name, ns);
                cilai.mmgtf(instance);
            }
            return instance;
        }
        public lkxdu(string name, string ns) : base(name, ns)
        {
            intervalWriter = gbgsi.yqzfz(null, ns);
        }
        public override void jsriw(XmlWriter writer, wlgjy value)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }

            intervalWriter.tcymh(writer, value);

            // Unlike cccft and awtfh, DaysOfWeek is passed to cnbca here.
            nvzew.cnbca(writer, value.gnbww, "DaysOfWeek", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

            nvzew.cnbca(writer, value.sznlw, "DayOfWeekIndex", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }

    }

    /// <summary>
    /// Writes the interval part for muipm values and is the shared helper of the four writers that
    /// follow.
    /// </summary>
    internal class ecgrh : cqnpr
    {
        private gbgsi intervalWriter { get; set; }
        public static ecgrh dzgqm(string name, string ns)
        {
            ecgrh instance = cilai.uohqr<ecgrh>(ns + "/" + name);
            if (instance == null)
            {
                instance = new ecgrh(name, ns);
                cilai.mmgtf(instance);
            }
            return instance;
        }
        public ecgrh(string name, string ns) : base(name, ns)
        {
            intervalWriter = gbgsi.yqzfz(null, ns);
        }
        /// <summary>
        /// The output is the optional wrapper around exactly what gbgsi.tcymh writes for value.
        /// </summary>
        public void yydnq(XmlWriter writer, muipm value)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }

            intervalWriter.tcymh(writer, value);

            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }

    }

    /// <summary>
    /// Writes knytb values by delegating to the ecgrh helper inside an optional wrapper, so the
    /// content is only the interval part.
    /// </summary>
    internal class rhctn : nchqh<knytb>
    {
        private ecgrh regeneratingWriter { get; set; }
        public static rhctn dbnsf(string name, string ns)
        {
            rhctn instance = cilai.uohqr<rhctn>(ns + "/" + name);
            if (instance == null)
            {
                instance = new rhctn(name, ns);
                cilai.mmgtf(instance);
            }
            return instance;
        }
        public rhctn(string name, string ns) : base(name, ns)
        {
            regeneratingWriter = ecgrh.dzgqm(null, ns);
        }
        public override void jsriw(XmlWriter writer, knytb value)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }

            regeneratingWriter.yydnq(writer, value);

            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }

    }

    /// <summary>
    /// Same structure as rhctn, for rrjce values: an optional wrapper around the ecgrh output.
    /// </summary>
    internal class epysa : nchqh<rrjce>
    {
        private ecgrh regeneratingWriter { get; set; }
        public static epysa recui(string name, string ns)
        {
            epysa instance = cilai.uohqr<epysa>(ns + "/" + name);
            if (instance == null)
            {
                instance = new epysa(name, ns);
                cilai.mmgtf(instance);
            }
            return instance;
        }
        public epysa(string name, string ns) : base(name, ns)
        {
            regeneratingWriter = ecgrh.dzgqm(null, ns);
        }
        public override void jsriw(XmlWriter writer, rrjce value)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }

            regeneratingWriter.yydnq(writer, value);

            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }

    }

    /// <summary>
    /// Same structure as rhctn, for dqggt values.
    /// </summary>
    internal class owfui : nchqh<dqggt>
    {
        private ecgrh regeneratingWriter { get; set; }
        public static owfui bsibm(string name, string ns)
        {
            owfui instance = cilai.uohqr<owfui>(ns + "/" + name);
            if (instance == null)
            {
                instance = new owfui(name, ns);
                cilai.mmgtf(instance);
            }
            return instance;
        }
        public owfui(string name, string ns) : base(name, ns)
        {
            regeneratingWriter = ecgrh.dzgqm(null, ns);
        }
        public override void jsriw(XmlWriter writer, dqggt value)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }

            regeneratingWriter.yydnq(writer, value);

            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }

    }

    /// <summary>
    /// Same structure as rhctn, for aejmf values.
    /// </summary>
    internal class uyivg : nchqh<aejmf>
    {
        private ecgrh regeneratingWriter { get; set; }
        public static uyivg nqgou(string name, string ns)
        {
            uyivg instance = cilai.uohqr<uyivg>(ns + "/" + name);
            if (instance == null)
            {
                instance = new uyivg(name, ns);
                cilai.mmgtf(instance);
            }
            return instance;
        }
        public uyivg(string name, string ns) : base(name, ns)
        {
            regeneratingWriter = ecgrh.dzgqm(null, ns);
        }
        public override void jsriw(XmlWriter writer, aejmf value)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }

            regeneratingWriter.yydnq(writer, value);

            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }

    }

    /// <summary>
    /// Writes the part shared by every range: a StartDate child from qyabs.
    /// </summary>
    internal class veavy : cqnpr
    {
        public static veavy sehcl(string name, string ns)
        {
            veavy instance = cilai.uohqr<veavy>(ns + "/" + name);
            if (instance == null)
            {
                instance = new veavy(name, ns);
                cilai.mmgtf(instance);
            }
            return instance;
        }
        public veavy(string name, string ns) : base(name, ns)
        {
        }
        public void vlwpq(XmlWriter writer, xxpkp value)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }

            // StartDate goes through nvzew.alceg, the method used for the other date and time
            // children in this document.
            nvzew.alceg(writer, value.qyabs, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }

    }

    /// <summary>
    /// Writes a niebq range as StartDate followed by EndDate from rpntn.
    /// </summary>
    internal class bltxl : nchqh<niebq>
    {
        private veavy rangeWriter { get; set; }
        public static bltxl sfwmx(string name, string ns)
        {
            bltxl instance = cilai.uohqr<bltxl>(ns + "/" + name);
            if (instance == null)
            {
                instance = new bltxl(name, ns);
                cilai.mmgtf(instance);
            }
            return instance;
        }
        public bltxl(string name, string ns) : base(name, ns)
        {
            rangeWriter = veavy.sehcl(null, ns);
        }
        public override void jsriw(XmlWriter writer, niebq value)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }

            // The shared start must be written before EndDate so that StartDate comes first inside
            // the element.
            rangeWriter.vlwpq(writer, value);

            nvzew.alceg(writer, value.rpntn, "EndDate", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }

    }

    /// <summary>
    /// Writes a xvgjc range as StartDate followed by NumberOfOccurrences from nvvsu.
    /// </summary>
    internal class kujsd : nchqh<xvgjc>
    {
        private veavy rangeWriter { get; set; }
        public static kujsd niyei(string name, string ns)
        {
            kujsd instance = cilai.uohqr<kujsd>(ns + "/" + name);
            if (instance == null)
            {
                instance = new kujsd(name, ns);
                cilai.mmgtf(instance);
            }
            return instance;
        }
        public kujsd(string name, string ns) : base(name, ns)
        {
            rangeWriter = veavy.sehcl(null, ns);
        }
        public override void jsriw(XmlWriter writer, xvgjc value)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }

            rangeWriter.vlwpq(writer, value);

            // The count is passed through xyxyo, the same method used for Interval and DayOfMonth.
            nvzew.xyxyo(writer, value.nvvsu, "NumberOfOccurrences", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }

    }

    /// <summary>
    /// Writes a owroh range, whose content is only the shared StartDate.
    /// </summary>
    internal class pkmnk : nchqh<owroh>
    {
        private veavy rangeWriter { get; set; }
        public static pkmnk jqghw(string name, string ns)
        {
            pkmnk instance = cilai.uohqr<pkmnk>(ns + "/" + name);
            if (instance == null)
            {
                instance = new pkmnk(name, ns);
                cilai.mmgtf(instance);
            }
            return instance;
        }
        public pkmnk(string name, string ns) : base(name, ns)
        {
            rangeWriter = veavy.sehcl(null, ns);
        }
        public override void jsriw(XmlWriter writer, owroh value)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }

            rangeWriter.vlwpq(writer, value);

            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }

    }

    /// <summary>
    /// Writes a pjbsw value as an optional ItemId child followed by Start, End and OriginalStart.
    /// </summary>
    internal class nihxy : nchqh<pjbsw>
    {
        private iiudt itemIdWriter { get; set; }
        public static nihxy qhpnu(string name, string ns)
        {
            nihxy instance = cilai.uohqr<nihxy>(ns + "/" + name);
            if (instance == null)
            {
                instance = new nihxy(name, ns);
                cilai.mmgtf(instance);
            }
            return instance;
        }
        public nihxy(string name, string ns) : base(name, ns)
        {
        }
        public override void jsriw(XmlWriter writer, pjbsw value)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }

            // A null koaqc skips ItemId entirely; the three time children are still written.
            if (value.koaqc != null)
            {
                itemIdWriter = iiudt.zoecq("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                itemIdWriter.jsriw(writer, value.koaqc);
            }

            // Start, End and OriginalStart are written in that fixed order from cczju, vegdp and
            // eauaj.
            nvzew.alceg(writer, value.cczju, "Start", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

            nvzew.alceg(writer, value.vegdp, "End", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

            nvzew.alceg(writer, value.eauaj, "OriginalStart", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }

    }

    /// <summary>
    /// Writes a sblrb value as a single Start child from gfsbc inside the optional wrapper.
    /// </summary>
    internal class bweuh : nchqh<sblrb>
    {
        public static bweuh zkhok(string name, string ns)
        {
            bweuh instance = cilai.uohqr<bweuh>(ns + "/" + name);
            if (instance == null)
            {
                instance = new bweuh(name, ns);
                cilai.mmgtf(instance);
            }
            return instance;
        }
        public bweuh(string name, string ns) : base(name, ns)
        {
        }
        public override void jsriw(XmlWriter writer, sblrb value)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }

            nvzew.alceg(writer, value.gfsbc, "Start", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }

    }

    /// <summary>
    /// Writes a wzzyq value: TimeZoneName, BaseOffset, then optional Standard and Daylight
    /// children, each written by a kdyiw.
    /// </summary>
    internal class nvyme : nchqh<wzzyq>
    {
        private kdyiw timeChangeWriter { get; set; }
        public static nvyme qpumh(string name, string ns)
        {
            nvyme instance = cilai.uohqr<nvyme>(ns + "/" + name);
            if (instance == null)
            {
                instance = new nvyme(name, ns);
                cilai.mmgtf(instance);
            }
            return instance;
        }
        public nvyme(string name, string ns) : base(name, ns)
        {
        }
        public override void jsriw(XmlWriter writer, wzzyq value)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }

            // TimeZoneName passes bitfo.uspwn while BaseOffset passes bitfo.rnoyk; the flags
            // differ between these two calls.
            nvzew.ahnxp(writer, value.arojs, "TimeZoneName", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);

            nvzew.ahnxp(writer, value.xlben, "BaseOffset", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

            // The same property is reused for both children: it is first fetched under the name
            // Standard and then replaced by the Daylight writer, so Standard is always emitted
            // before Daylight.
            if (value.qarbx != null)
            {
                timeChangeWriter = kdyiw.hpkak("Standard", "http://schemas.microsoft.com/exchange/services/2006/types");
                timeChangeWriter.jsriw(writer, value.qarbx);
            }

            // A null vnajl leaves only the Standard child, and a null qarbx leaves only the
            // Daylight child.
            if (value.vnajl != null)
            {
                timeChangeWriter = kdyiw.hpkak("Daylight", "http://schemas.microsoft.com/exchange/services/2006/types");
                timeChangeWriter.jsriw(writer, value.vnajl);
            }

            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }

    }

    /// <summary>
    /// Writes a usmie time change: TimeZoneName, Offset, an optional rule and Time, in that order.
    /// </summary>
    internal class kdyiw : nchqh<usmie>
    {
        private awtfh relativeYearlyWriter { get; set; }
        public static kdyiw hpkak(string name, string ns)
        {
            kdyiw instance = cilai.uohqr<kdyiw>(ns + "/" + name);
            if (instance == null)
            {
                instance = new kdyiw(name, ns);
                cilai.mmgtf(instance);
            }
            return instance;
        }
        public kdyiw(string name, string ns) : base(name, ns)
        {
        }
        public override void jsriw(XmlWriter writer, usmie value)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }

            nvzew.ahnxp(writer, value.lkeun, "TimeZoneName", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);

            nvzew.ahnxp(writer, value.vkbha, "Offset", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

            // egyga holds one of two kinds of rule, told apart by its exact runtime type: a qztnm
            // becomes a RelativeYearlyRecurrence element and a DateTime becomes AbsoluteDate. Any
            // other type, or null, writes no rule.
            if (value.egyga != null)
            {
                if (value.egyga.GetType() == typeof(qztnm))
                {
                    relativeYearlyWriter = awtfh.pqzpn("RelativeYearlyRecurrence", "http://schemas.microsoft.com/exchange/services/2006/types");
                    relativeYearlyWriter.jsriw(writer, (qztnm)value.egyga);
                }

                // GetType on a boxed DateTime returns typeof(DateTime), so a DateTime stored in
                // egyga reaches this branch and is unboxed by the cast.
                if (value.egyga.GetType() == typeof(DateTime))
                {
                    nvzew.alceg(writer, (DateTime)value.egyga, "AbsoluteDate", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
                }
            }

            // Time is written whatever egyga held, after the rule.
            nvzew.alceg(writer, value.ensgm, "Time", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);

            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }

    }

    /// <summary>
    /// Writes a mmmnv value as Id and Name, then optional Periods and TransitionsGroups lists, then
    /// an optional Transitions element.
    /// </summary>
    internal class tvqoc : nchqh<mmmnv>
    {
        private bhnay periodWriter { get; set; }
        private cmbzu transitionsGroupWriter { get; set; }
        public static tvqoc izurs(string name, string ns)
        {
            tvqoc instance = cilai.uohqr<tvqoc>(ns + "/" + name);
            if (instance == null)
            {
                instance = new tvqoc(name, ns);
                cilai.mmgtf(instance);
            }
            return instance;
        }
        public tvqoc(string name, string ns) : base(name, ns)
        {
        }
        public override void jsriw(XmlWriter writer, mmmnv value)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }

            nvzew.ahnxp(writer, value.jlfba, "Id", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);

            nvzew.ahnxp(writer, value.xgsdi, "Name", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);

            // The list wrappers are written with the literal prefix t rather than through
            // ugqqb.kaynr. A non-null empty list still produces an empty Periods element, while a
            // null list produces none.
            if (value.anpwv != null)
            {
                writer.WriteStartElement("t", "Periods", "http://schemas.microsoft.com/exchange/services/2006/types");
                // The writer is looked up again on each iteration; every item is written as its
                // own Period element in list order.
                foreach (zwerc period in value.anpwv)
                {
                    periodWriter = bhnay.idgev("Period", "http://schemas.microsoft.com/exchange/services/2006/types");
                    periodWriter.jsriw(writer, period);
                }
                writer.WriteEndElement();
            }

            // Each group becomes a TransitionsGroup element written by cmbzu, inside a
            // TransitionsGroups wrapper that appears only for a non-null list.
            if (value.wnzrs != null)
            {
                writer.WriteStartElement("t", "TransitionsGroups", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (iqjyj group in value.wnzrs)
                {
                    transitionsGroupWriter = cmbzu.ovsbv("TransitionsGroup", "http://schemas.microsoft.com/exchange/services/2006/types");
                    transitionsGroupWriter.jsriw(writer, group);
                }
                writer.WriteEndElement();
            }

            // huqnm is written with the same cmbzu class but under the name Transitions, so it has
            // the same Id-plus-transitions shape without a list wrapper.
            if (value.huqnm != null)
            {
                transitionsGroupWriter = cmbzu.ovsbv("Transitions", "http://schemas.microsoft.com/exchange/services/2006/types");
                transitionsGroupWriter.jsriw(writer, value.huqnm);
            }

            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }

    }

    /// <summary>
    /// Writes a zwerc period as three children: Bias, Name and Id, each passed with bitfo.uspwn.
    /// </summary>
    internal class bhnay : nchqh<zwerc>
    {
        public static bhnay idgev(string name, string ns)
        {
            bhnay instance = cilai.uohqr<bhnay>(ns + "/" + name);
            if (instance == null)
            {
                instance = new bhnay(name, ns);
                cilai.mmgtf(instance);
            }
            return instance;
        }
        public bhnay(string name, string ns) : base(name, ns)
        {
        }
        public override void jsriw(XmlWriter writer, zwerc value)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }

            nvzew.ahnxp(writer, value.rkslk, "Bias", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);

            nvzew.ahnxp(writer, value.uwptk, "Name", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);

            nvzew.ahnxp(writer, value.erxgj, "Id", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);

            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }

    }

    /// <summary>
    /// Writes an iqjyj group as an Id child followed by one element per entry of intdb, with the
    /// element kind chosen by the entry's exact type.
    /// </summary>
    internal class cmbzu : nchqh<iqjyj>
    {
        private fuinp absoluteDateTransitionWriter { get; set; }
        private iqyds recurringDayTransitionWriter { get; set; }
        private ljyuw recurringDateTransitionWriter { get; set; }
        private kcujr transitionWriter { get; set; }
        public static cmbzu ovsbv(string name, string ns)
        {
            cmbzu instance = cilai.uohqr<cmbzu>(ns + "/" + name);
            if (instance == null)
            {
                instance = new cmbzu(name, ns);
                cilai.mmgtf(instance);
            }
            return instance;
        }
        public cmbzu(string name, string ns) : base(name, ns)
        {
        }
        public override void jsriw(XmlWriter writer, iqjyj value)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }

            nvzew.ahnxp(writer, value.xhvki, "Id", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);

            // A null intdb leaves only Id; entries are written in list order.
            if (value.intdb != null)
            {
                foreach (ufjpk transition in value.intdb)
                {
                    // Exact-type tests mean each entry matches at most one branch. An entry whose
                    // type is none of the four writes nothing and the loop continues.
                    if (transition.GetType() == typeof(cplcv))
                    {
                        absoluteDateTransitionWriter = fuinp.yzuuj("AbsoluteDateTransition", "http://schemas.microsoft.com/exchange/services/2006/types");
                        absoluteDateTransitionWriter.jsriw(writer, (cplcv)transition);
                    }

                    if (transition.GetType() == typeof(bzdnp))
                    {
                        recurringDayTransitionWriter = iqyds.vhzkk("RecurringDayTransition", "http://schemas.microsoft.com/exchange/services/2006/types");
                        recurringDayTransitionWriter.jsriw(writer, (bzdnp)transition);
                    }

                    if (transition.GetType() == typeof(edgdg))
                    {
                        recurringDateTransitionWriter = ljyuw.mrysc("RecurringDateTransition", "http://schemas.microsoft.com/exchange/services/2006/types");
                        recurringDateTransitionWriter.jsriw(writer, (edgdg)transition);
                    }

                    // Only entries whose runtime type is exactly ufjpk reach kcujr; the cplcv,
                    // bzdnp and edgdg cases above are routed to their own writers.
                    if (transition.GetType() == typeof(ufjpk))
                    {
                        transitionWriter = kcujr.drqym("Transition", "http://schemas.microsoft.com/exchange/services/2006/types");
                        transitionWriter.jsriw(writer, transition);
                    }
                }
            }

            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }

    }

    /// <summary>
    /// Writes a ufjpk transition as an optional wrapper holding an optional To child.
    /// </summary>
    internal class kcujr : nchqh<ufjpk>
    {
        private bktez targetWriter { get; set; }
        public static kcujr drqym(string name, string ns)
        {
            kcujr instance = cilai.uohqr<kcujr>(ns + "/" + name);
            if (instance == null)
            {
                instance = new kcujr(name, ns);
                cilai.mmgtf(instance);
            }
            return instance;
        }
        public kcujr(string name, string ns) : base(name, ns)
        {
        }
        public override void jsriw(XmlWriter writer, ufjpk value)
        {
            if (uhbjz != null)
            {
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);
            }

            // A null kdwrp produces an empty Transition element when the wrapper is written, and
            // no output otherwise.
            if (value.kdwrp != null)
            {
                targetWriter = bktez.ebbux("To", "http://schemas.microsoft.com/exchange/services/2006/types");
                targetWriter.jsriw(writer, value.kdwrp);
            }

            if (uhbjz != null)
            {
                writer.WriteEndElement();
            }
        }

    }

}
