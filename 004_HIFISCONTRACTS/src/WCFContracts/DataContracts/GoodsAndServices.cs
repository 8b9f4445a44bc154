/*
 * Carries one service or goods record for a client: a long ServiceID, the service type, dates,
 * reasons, referral source and target, program and session links, the organization, and the good
 * or activity handed out. It holds both a single ClientID with an optional ClientReadOnlyVitals
 * and a ClientIDs list, so one message can name one client or several. Names such as
 * ServiceTypeName and OrganizationName travel beside their IDs and are not looked up here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class GoodsAndServices : BaseDataContract
    {
        [DataMember]
        [Required]
        public long ServiceID { get; set; }

        [DataMember]
        public Address OutReachAddress { get; set; }

        [DataMember]
        [Required]
        public int GoodsActivitiesID { get; set; }

        [DataMember]
        public ClientReadOnlyVitals Client { get; set; }

        [DataMember]
        [Required]
        public short ServiceTypeID { get; set; }

        [DataMember]
        public string ClientName { get; set; }

        [DataMember]
        public int ClientID { get; set; }

        /// <summary>
        /// ClientIDs is not created by the constructor, so it stays null on a new instance until
        /// assigned.
        /// </summary>
        [DataMember]
        public List<int> ClientIDs { get; set; }

        [DataMember]
        public string ServiceTypeName { get; set; }

        [DataMember]
        [Required]
        [DataType(DataType.DateTime)]
        public DateTime DateStart { get; set; }

        [DataMember]
        [DataType(DataType.DateTime)]
        public DateTime? DateEnd { get; set; }

        /// <summary>
        /// ReasonForServiceTypeID may be null, while ReasonForGoodsActivityTypeID is a plain short
        /// that defaults to 0 when unset.
        /// </summary>
        [DataMember]
        public short? ReasonForServiceTypeID { get; set; }

        [DataMember]
        public string ReasonForServiceTypeName { get; set; }

        [DataMember]
        public short ReasonForGoodsActivityTypeID { get; set; }

        [DataMember]
        public string ReasonForGoodsActivityTypeName { get; set; }

        [DataMember]
        public string ReferredByName { get; set; }

        /// <summary>
        /// The referral source is described by geo ID, place ID and place name, mirrored below by
        /// the ToReferrer fields for the referral target; all the IDs are nullable.
        /// </summary>
        [DataMember]
        public short? FromReferrerGeoID { get; set; }

        [DataMember]
        public int? FromReferrerPlaceID { get; set; }

        [DataMember]
        public string FromReferrerPlaceName { get; set; }

        [DataMember]
        public short? ToReferrerGeoID { get; set; }

        [DataMember]
        public int? ToReferrerPlaceID { get; set; }

        [DataMember]
        public string ToReferrerPlaceName { get; set; }

        /// <summary>
        /// this column is nullable in the sql sp for servicesandgoodsvitals, but not in the SQL table
        ///(i assume since sp data can be grabbed from 3 diff tables, with one being nullable)... and thus here
        ///we will not mark as [Required], to pass async validation test.
        /// </summary>
        [DataMember]
        public short? FromReferrerCategID { get; set; }

        [DataMember]
        public string FromReferrorCategName { get; set; }

        [DataMember]
        public DateTime? NextAppointment { get; set; }

        [DataMember]
        public short? NumberOfPeople { get; set; }

        [DataMember]
        [StringLength(2000)]
        public string Comments { get; set; }

        [DataMember]
        [Required]
        public int OrganizationID { get; set; }

        [DataMember]
        public string OrganizationName { get; set; }

        [DataMember]
        public int? ProgramServiceProviderID { get; set; } 

        [DataMember]
        public List<int> ProgramIDs { get; set; }

        [DataMember]
        public int? SessionID { get; set; }

        [DataMember]
        public int? GoodItemID { get; set; }

        /// <summary>
        /// [Required] on this short, as on the other value-type IDs, always passes, since a value
        /// type is never null; an unset value arrives as 0.
        /// </summary>
        [DataMember]
        [Required]
        public short UnitOfMeasureTypeID { get; set; }

        [DataMember]
        public int? ActivityItemID { get; set; }

        /// <summary>
        /// Good and Activity hold single items beside GoodItemID and ActivityItemID, while GoodList
        /// and ActivityList hold several; none of the four is created by the constructor.
        /// </summary>
        [DataMember]
        public Good Good { get; set; }

        [DataMember]
        public Activity Activity { get; set; }

        [DataMember]
        public List<Good> GoodList { get; set; }

        [DataMember]
        public List<Activity> ActivityList { get; set; }

        [DataMember]
        public int? DiversionID { get; set; }

        /// <summary>
        /// this constructor is designed to construct new GoodsAndServices object... as seen in the POCO wrapper when called from worker view
        /// pages
        /// </summary>
        public GoodsAndServices()
        {
            ProgramIDs = new List<int>();            
        }
    }
}
