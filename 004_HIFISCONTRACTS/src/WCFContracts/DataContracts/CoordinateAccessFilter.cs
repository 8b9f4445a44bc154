using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Class contains values that are used as a filter when getting list of Clients from coordinated access list on FamilyFinder page.
    /// If value has no default then all possibles options will be considered for filter.
    /// </summary>
    [DataContract]
    public class CoordinateAccessFilter : BaseFilters
    {
        /// <summary>
        /// Every flag starts false, the same value a bool field has by default, so a filter built
        /// by DataContractSerializer, which runs no constructor or field initializer, reads the
        /// same when the payload omits a flag.
        /// </summary>
        private bool indigenousIdentity = false;
        /// <summary>
        /// The wire name comes from the property, VeternStatus, not this field, so renaming the
        /// field keeps the contract while renaming the property breaks clients already sending that
        /// name.
        /// </summary>
        private bool verternStatus = false;
        private bool immigrant = false;
        private bool refugee = false;
        private bool refugeeClaimant = false;

        /// <summary>
        /// Per their descriptions the age bands are under 16, 16 to 24, 25 to 49, 50 to 64, and 65
        /// and over; each is its own flag, so several bands can be set together.
        /// </summary>
        private bool ageUnder16 = false;
        private bool age16To24 = false;
        private bool age25To49 = false;
        private bool age50To64 = false;
        private bool age65AndPlus = false;

        private bool episodeWithIn30Days = false;
        private bool newClientWithIn30Days = false;
        private bool firstEpisode = false;

        /// <summary>
        /// These two are separate flags with nothing here tying them, so a caller may set both, or
        /// neither.
        /// </summary>
        private bool chronicHomelessness = false;
        private bool notChronicHomelessness = false;

        private bool familyHead = false;
        private bool clientReturnedFromHousing = false;
        private bool clientReturnedToActive = false;

        /// <summary>
        /// Null only until the constructor runs; a deserialized filter skips the constructor, so
        /// these lists stay null, not empty, when the payload leaves them out.
        /// </summary>
        private List<int> geoRegionTypeIDs = null;
        private List<int> genderTypeIDs = null;

        /// <summary>
        /// A flag determines whether to show client having or not having indigenous identity.
        /// </summary>
        [DataMember]
        public bool IndigenousIdentity
        {
            get { return indigenousIdentity; }
            set { indigenousIdentity = value; }
        }

        /// <summary>
        /// A flag determines whether to show clients with or without veteran status.
        /// </summary>
        [DataMember]
        public bool VeternStatus
        {
            get { return verternStatus; }
            set { verternStatus = value; }
        }

        /// <summary>
        /// A flag determines whether to show clients with or without immigrant status.
        /// </summary>
        [DataMember]
        public bool Immigrant
        {
            get { return immigrant; }
            set { immigrant = value; }
        }

        /// <summary>
        /// A flag determines whether to show clients with or without Refugee status.
        /// </summary>
        [DataMember]
        public bool Refugee
        {
            get { return refugee; }
            set { refugee = value; }
        }

        /// <summary>
        /// A flag determines whether to show clients with or without Refugee Claimant status.
        /// </summary>
        [DataMember]
        public bool RefugeeClaimant
        {
            get { return refugeeClaimant; }
            set { refugeeClaimant = value; }
        }

        /// <summary>
        /// A flag determines whether to show clients under 16.
        /// </summary>
        [DataMember]
        public bool AgeUnder16
        {
            get { return ageUnder16; }
            set { ageUnder16 = value; }
        }

        /// <summary>
        /// A flag determines whether to show clients age from 16 to 24.
        /// </summary>
        [DataMember]
        public bool Age16To24
        {
            get { return age16To24; }
            set { age16To24 = value; }
        }

        /// <summary>
        /// A flag determines whether to show clients age from 25 to 49.
        /// </summary>
        [DataMember]
        public bool Age25To49
        {
            get { return age25To49; }
            set { age25To49 = value; }
        }

        /// <summary>
        /// A flag determines whether to show clients age from 50 to 64.
        /// </summary>
        [DataMember]
        public bool Age50To64
        {
            get { return age50To64; }
            set { age50To64 = value; }
        }

        /// <summary>
        /// A flag determines whether to show clients 65 and older.
        /// </summary>
        [DataMember]
        public bool Age65AndPlus
        {
            get { return age65AndPlus; }
            set { age65AndPlus = value; }
        }

        /// <summary>
        /// A flag determines whether to show clients with or without Episode With In 30 Days.
        /// </summary>
        [DataMember]
        public bool EpisodeWithIn30Days
        {
            get { return episodeWithIn30Days; }
            set { episodeWithIn30Days = value; }
        }

        /// <summary>
        /// A flag determines whether to show clients with or without New Client With In 30 Days.
        /// </summary>
        [DataMember]
        public bool NewClientWithIn30Days
        {
            get { return newClientWithIn30Days; }
            set { newClientWithIn30Days = value; }
        }

        /// <summary>
        /// A flag determines whether to show clients with or without if the episode is the first episode.
        /// </summary>
        [DataMember]
        public bool FirstEpisode
        {
            get { return firstEpisode; }
            set { firstEpisode = value; }
        }

        /// <summary>
        /// A flag determines whether to show clients with or without chronic homelessness.
        /// </summary>
        [DataMember]
        public bool ChronicHomelessness
        {
            get { return chronicHomelessness; }
            set { chronicHomelessness = value; }
        }

        /// <summary>
        /// A flag determines whether to show clients without chronic homelessness.
        /// </summary>
        [DataMember]
        public bool NotChronicHomelessness
        {
            get { return notChronicHomelessness; }
            set { notChronicHomelessness = value; }
        }

        /// <summary>
        /// A flag determines whether to show clients who are head of the families or not.
        /// </summary>
        [DataMember]
        public bool FamilyHead
        {
            get { return familyHead; }
            set { familyHead = value; }
        }

        /// <summary>
        /// A flag determines whether to show clients who returned from housing.
        /// </summary>
        [DataMember]
        public bool ClientReturnedFromHousing
        {
            get { return clientReturnedFromHousing; }
            set { clientReturnedFromHousing = value; }
        }

        /// <summary>
        /// A flag determines whether to show clients who returned to active.
        /// </summary>
        [DataMember]
        public bool ClientReturnedToActive
        {
            get { return clientReturnedToActive; }
            set { clientReturnedToActive = value; }
        }

        /// <summary>
        /// A list of integers. Each represent a geo region type to search for - <see cref="GeoRegionType"/>.
        /// If list is empty then all types will be shown.
        /// </summary>
        [DataMember]
        public List<int> GeoRegionTypeIDs
        {
            get { return geoRegionTypeIDs; }
            // Stores the reference as given, so assigning null replaces the list and a later Add
            // through this property throws NullReferenceException.
            set { geoRegionTypeIDs = value; }
        }

        /// <summary>
        /// A list of integers. Each represent a gender type to search for - <see cref="GenderType"/>.
        /// If list is empty then all types will be shown.
        /// </summary>
        [DataMember]
        public List<int> GenderTypeIDs
        {
            get { return genderTypeIDs; }
            set { genderTypeIDs = value; }
        }

        /// <summary>
        /// Constructor that just sets the default values.
        /// </summary>
        public CoordinateAccessFilter()
        {
            // Start empty so callers can add IDs without a null check; the property docs treat an
            // empty list as matching every type.
            geoRegionTypeIDs = new List<int>();
            genderTypeIDs = new List<int>();
        }
    }
}
