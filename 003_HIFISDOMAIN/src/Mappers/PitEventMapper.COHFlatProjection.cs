using HIFIS.DATA;
using NHIS.Models.Export;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace HIFIS.DOMAIN.Mappers
{
    public static partial class PitEventMapper
    {
        /// <summary>
        /// Creates an Expression based on the supplied lookups and city type lists
        /// that can be used to project from a PiTCOH to its Flat version.
        /// </summary>
        /// <param name="lookups">A list of HIFIS PiT lookups used to resolve the coded survey responses.</param>
        /// <param name="cityTypes">A list of HIFIS PiT responses that contains information for city names.</param>
        public static Expression<Func<PiTCOH, PiTCOHFlat>> PiTCOHtoFlatProjection(List<PiTLookup> lookups, List<PiTLookup> cityTypes) =>
            surv => new PiTCOHFlat()
            {
                siteid = surv.siteid,
                surveynum = surv.surveynum,
                q01bansnst = getLookupValue(lookups, surv.q01bptadd, "18FD2053-2F4F-4DEC-ACF2-0F5948FF72BC"),
                q04banseps = getLookupValue(lookups, surv.q04cptadd, "6FBC3314-161E-4D24-87C6-A6D5E4D43862"),
                q04bepisod = surv.q04cepisod,
                q06cctzshp = getLookupValue(lookups, surv.q06cptctz, "53909AFB-C2F3-4459-A630-B41A48B421AE"),
                q06cctzoth = surv.q06cptctz == 85771 ? surv.q06cctzshp : "",
                q07cwhyher = getLookupValue(lookups, surv.q07cptrtc, "5C5B3CD4-485B-424B-86FD-15A1ABAA0704"),
                q07crtcoth = surv.q07cptrtc == 83971 ? surv.q07creason : "",
                q08cansabc = getLookupValue(lookups, surv.q08cptadd, "1B4CE307-5DD9-46C0-BF6D-0614C594D089"),
                q08cabcomn = getLookupValue(cityTypes, surv.q08ccomnty, null),
                q10bansfst = getLookupValue(lookups, surv.q10bptadd, "7BABE75B-FDB5-424E-B8A8-8BD2FFB42B97"),
                q10bfcdays = surv.q10bdays,
                q10ccpshlp = getLookupValue(lookups, surv.q10cptynd, "5CF61D10-62E0-43B5-BBFC-EBD39321BCD5"),
                c01aeducat = getLookupValue(lookups, surv.c01aptedu, "986DD754-76DB-4E9C-BF6E-44015759DD4A"),
                c02aemrgcy = surv.c02aemrgcy,
                c02bhsptm = surv.c02bhsptm,
                c02chspday = surv.c02chspday,
                c02dpolice = surv.c02dpolice,
                c02epsntm = surv.c02epsntm,
                c02fpsnday = surv.c02fpsnday,
                c03apermhg = getLookupValue(lookups, surv.c03aptynd, "457B59AF-F659-49F7-B7F2-ADE6B6753B8A"),
                c04aobstcl = getLookupValue(lookups, surv.c04aptynd, "B3D54454-9F6C-47E1-9146-AA99EC9FD566"),
                c05alang = getLookupValue(lookups, surv.c05aptlng, "AE1E59A0-4BBA-41D6-BAF9-1170B5E7D540"),
                c05alngoth = surv.c05aptlng == 86471 ? surv.c05alngoth : "",
                c06asvcnds = getLookupValue(lookups, surv.c06aptynd, "3949D033-F37E-46DB-B105-C670528A89F3")
            };
    }
}
