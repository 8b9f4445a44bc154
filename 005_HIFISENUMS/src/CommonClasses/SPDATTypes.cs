/*
 * Names assessment form variants. Only the first value is explicit, and each later one is the
 * previous one plus 1. For example, spdat_vi is 3, spdat_vi_tay is 10 and spdat_vi_singleAdult_v3
 * is 16.
 */
using System.Xml.Serialization;
namespace HIFIS.ENUMS.CommonClasses
{
    public enum SPDATTypes
    {
        spdat=1,
        /// <summary>
        /// Inserting a member above spdat_vi_singleAdult_v3 would shift every later implicit value
        /// and the aliases that point at them.
        /// </summary>
        spdat_f,
        spdat_vi,
        spdat_vi_f,
        spdat_vi2,
        spdat_vi_f2,
        spdat_V4,
        spdat_F_V2,
        spdat_Y,
        spdat_vi_tay,
        spdat_vi_jd,
        spdat_vi_hd,
        spdat_vi_pr,
        spdat_vi_youth_v2,
        spdat_vi_family_v3,
        spdat_vi_singleAdult_v3,
        /// <summary>
        /// The aliases carry explicit values. A new member added after Youth without a value would
        /// get 11 and clash with spdat_vi_jd.
        /// </summary>
        SPDATv1 = spdat,
        SPDATFamilyv1 = spdat_f,
        SPDATYouthv1 = spdat_Y,
        SPDATVI = spdat_vi,
        SPDATVIFamily = spdat_vi_f,
        SPDATVIYouth = spdat_vi_tay,
        Individual = spdat_vi,
        Family = spdat_vi_f,
        Youth = spdat_vi_tay
    }
}
