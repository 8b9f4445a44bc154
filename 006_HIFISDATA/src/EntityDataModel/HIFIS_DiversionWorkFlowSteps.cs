/*
 * Lookup entity for diversion workflow steps, with short key StepID and two title columns and two
 * description columns. HIFIS_Diversions stores its step as a plain nullable StepID.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_DiversionWorkFlowSteps
    {
        [Key]
        public short StepID { get; set; }
        public string TitleE { get; set; }
        public string TitleF { get; set; }
        public string DescriptionE { get; set; }
        public string DescriptionF { get; set; }
    }
}
