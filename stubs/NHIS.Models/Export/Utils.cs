// Stand-in for NHIS.Models (its helper Utils, which came with NHIS.DataAccess): Utils.EnumerateMultiAnswers, which HIFIS's PitEventsBusinessRules calls to write a survey's multi-select answers into one PiT CSV field (the real library is not served).
using System.Linq;

namespace NHIS.Models.Export
{
    public static class Utils
    {
        /// <summary>
        /// The selected lookup values of a survey's multi-select answers, as one comma-separated field ("" when there are none).
        /// The answers of a survey are not kept per question, so questionNo does not narrow them.
        /// </summary>
        public static string EnumerateMultiAnswers(int questionNo, SurveyMultiSelectAnswer answers)
        {
            if (answers?.SelectedValues == null)
                return "";
            return string.Join(",", answers.SelectedValues.Where(v => v.HasValue).Select(v => v.Value).OrderBy(v => v));
        }
    }
}
