/*
 * Carries the anonymous population of one encampment as a total plus four breakdowns: age band,
 * gender, aboriginal status with an unknown bucket, and disability. The constructor zeros every
 * count. Nothing here checks that a breakdown sums to AnonymousCount.
 */
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract()]
    public class EncampmentAnonDemographics
    {
        /// <summary>
        /// Zeroing matches the Int16 default, so a deserialized instance, whose constructor does
        /// not run, also reads 0 for any count the sender left out.
        /// </summary>
        public EncampmentAnonDemographics()
        {
            AnonymousCount = 0;

            AnonDemoChildYouthCount = 0;
            AnonDemoAdultCount = 0;
            AnonDemoSeniorCount = 0;

            AnonDemoMaleCount = 0;
            AnonDemoFemaleCount = 0;
            AnonDemoOtherCount = 0;

            AnonDemoAboriginalCount = 0;
            AnonDemoNonAboriginalCount = 0;
            AnonDemoUnknownAboriginalCount = 0;

            AnonDemoDisabledCount = 0;
            AnonDemoNonDisabledCount = 0;
        }

        [DataMember()]
        public int EncampmentID { get; set; }

        /// <summary>
        /// Each count is an Int16, so a value above 32767 cannot be carried.
        /// </summary>
        [DataMember()]
        public System.Int16 AnonymousCount { get; set; }

        [DataMember()]
        public System.Int16 AnonDemoChildYouthCount { get; set; }
        [DataMember()]
        public System.Int16 AnonDemoAdultCount { get; set; }
        [DataMember()]
        public System.Int16 AnonDemoSeniorCount { get; set; }
                             
        [DataMember()]
        public System.Int16 AnonDemoMaleCount { get; set; }
        [DataMember()]
        public System.Int16 AnonDemoFemaleCount { get; set; }
        [DataMember()]
        public System.Int16 AnonDemoOtherCount { get; set; }
                             
        [DataMember()]
        public System.Int16 AnonDemoAboriginalCount { get; set; }
        [DataMember()]
        public System.Int16 AnonDemoNonAboriginalCount { get; set; }
        /// <summary>
        /// This unknown bucket has no counterpart among Encampment's anonymous counts.
        /// </summary>
        [DataMember()]
        public System.Int16 AnonDemoUnknownAboriginalCount { get; set; }
                             
        [DataMember()]
        public System.Int16 AnonDemoDisabledCount { get; set; }
        [DataMember()]
        public System.Int16 AnonDemoNonDisabledCount { get; set; }
    }
}
