using System.Xml.Serialization;
using System.Collections.Generic;
namespace HIFIS.ENUMS.CommonClasses
{
    public enum PlacementStatusTypes : int
    {
        /// <summary>
        /// Is named as 'HousingNotSecured' but will be used as to determine
        /// client had been added to Housing Placement List
        /// </summary>
         HousingNotSecured = 1,
         /// <summary>
         /// Name says perfectly it is the case when client is supposed to be mover in
         /// </summary>
         HousingSecured = 2,
         /// <summary>
         /// Will used when client was successfully moved in and tns completed so due for a one time followup now.
         /// </summary>
         MovedIn = 3,
         /// <summary>
         /// FollowUp is completed.
         /// </summary>
         FollowUpsCompleted = 4,
         /// <summary>
         /// System considers a client as failed placement when the Follow ups aren't successful 
         /// or by some other condition.
         /// </summary>
         Failed = 5,
         /// <summary>
         /// SearchStarted and Secured alias 1 and 2, so a stored 1 cannot be told apart from
         /// HousingNotSecured, and Enum.GetName may return either name for it.
         /// </summary>
         SearchStarted = HousingNotSecured,
         Secured = HousingSecured           
    }
}
