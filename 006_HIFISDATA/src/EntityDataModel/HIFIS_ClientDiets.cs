/*
 * Entity Framework entity for one diet entry of a client, pairing a category with a food item and
 * a string flag for avoided items; it defines no navigations.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_ClientDiets
    {
        [Key]
        public int ClientDietID { get; set; }
        public int ClientID { get; set; }
        public short DietCategoryTypeID { get; set; }
        public short DietFoodItemTypeID { get; set; }
        public string AvoidedDietYN { get; set; }
        public string ActiveYN { get; set; }
    }
}
