/*
 * Maps a point-in-time template with two name columns and active and locked flags, and holds a
 * collection of questions.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_PiTTemplates
    {
        /// <summary>
        /// The questions collection starts empty, so questions can be added to a new template.
        /// </summary>
        public HIFIS_PiTTemplates()
        {
            this.HIFIS_PiTQuestions = new HashSet<HIFIS_PiTQuestions>();
        }

        [Key]
        public short PitTemplateID { get; set; }
        /// <summary>
        /// FromPiTTemplateID is a nullable short with no navigation declared here.
        /// </summary>
        public Nullable<short> FromPiTTemplateID { get; set; }
        public string Name { get; set; }
        public string NameF { get; set; }
        public string ActiveYN { get; set; }
        public string LockedYN { get; set; }

        public virtual ICollection<HIFIS_PiTQuestions> HIFIS_PiTQuestions { get; set; }
    }
}
