using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// represents the current client distinguishing feature object.  this object stores the client distinguishing feature types that either are associated
    /// with the current chosen client or are associated with the organizations distinguishing feature types (MyDistinguishingFeatures) and thus this object
    /// encapsulates the data for which distinguishing features are/are not assigned to that client.
    /// </summary>
    [DataContract]
    public class ClientDistinguishingFeature : HIFIS.CONTRACTS.WCFContracts.DataContracts.BaseDataContract
    {
        /// <summary>
        /// the ClientID that this client distinguishing feature is assigned to
        /// </summary>
        [DataMember]
        [Required]
        public int ClientID { get; set; }

        /// <summary>
        /// the distinguishing feature type id  
        /// </summary>
        [DataMember]
        [Required]
        public short DistinguishingFeatureTypeID { get; set; }

        /// <summary>
        /// the client's distinguishing feature id.  if there is a value of -1, it means that the distinguishing feature id
        /// that's being grabbed should be null.  in the case of our SQL SP, if the client is linked to the dis.  feat. type id
        /// (and the rows joining those linkages is NOT marked as IsDeleted) then we will show its client distinguishing feature id
        /// otherwise, a value of -1 means it's not linked and we will consider it as NULL for all intents and purposes.
        /// </summary>
        [DataMember]
        [Required]
        public int ClientDistinguishingFeatureID { get; set; }

        /// <summary>
        /// additional comments stored by the user -- a support worker might mark a general distinguishing feature description
        /// and at some later time desire to provide more contextual data here... this would store that data.  don't confuse this
        /// with the DistinguishingFeatureDescription (which is taken from the SQL Table itself)
        /// </summary>
        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// the default distinguishing feature description that's found in the SQL DB itself.
        /// this might be something like "tattoo on left ear" etc.. whereas the Description field is a way in which the user
        /// stores additional, specific contextual data.
        /// </summary>
        [DataMember]
        public string DistinguishingFeatureDescription { get; set; }

        /// <summary>
        /// upon the form submission, which is intrinsically executing a call against the SP that updates our data, this field
        /// serves to mark a given Distinguishing feature linkage as being IsDeleted = 1.  I don't anticipate this being used or needed
        /// outside of that context.  Additionally, this also means that if we desire to UNDELETE records that have already been set
        /// to IsDeleted = 1, we merely have to call the same form submission, where the SP will also signify those available dis. features
        /// as well as indicating which ones are "specifically" IsDeleted.
        /// </summary>
        [DataMember]
        public bool IsMarkedForDeletion { get; set; }
    }
}
