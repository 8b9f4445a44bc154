/*
 * Carries demographic counts for the known clients of an encampment, grouped the same way as the
 * anonymous ones: age band, gender, aboriginal status with an unknown bucket, and disability.
 * Unlike EncampmentAnonDemographics, it names no encampment and holds no total. The caller must
 * therefore know which encampment the counts belong to, and cannot check a breakdown against a
 * total from this object alone.
 */
using System.Runtime.Serialization;
namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract()]
    public class EncampmentClientDemographics
    {
        /// <summary>
        /// Each count starts at 0, the same value an Int16 gets when deserialization skips the
        /// constructor.
        /// </summary>
        public EncampmentClientDemographics()
        {
            ClientDemoChildYouthCount = 0;
            ClientDemoAdultCount = 0;
            ClientDemoSeniorCount = 0;
            ClientDemoMaleCount = 0;
            ClientDemoFemaleCount = 0;
            ClientDemoOtherCount = 0;
            ClientDemoAboriginalCount = 0;
            ClientDemoNonAboriginalCount = 0;
            ClientDemoUnknownAboriginalCount = 0;
            ClientDemoDisabledCount = 0;
            ClientDemoNonDisabledCount = 0;
        }

        [DataMember()]
        public System.Int16 ClientDemoChildYouthCount { get; set; }
        [DataMember()]
        public System.Int16 ClientDemoAdultCount { get; set; }
        [DataMember()]
        public System.Int16 ClientDemoSeniorCount { get; set; }

        [DataMember()]
        public System.Int16 ClientDemoMaleCount { get; set; }
        [DataMember()]
        public System.Int16 ClientDemoFemaleCount { get; set; }
        [DataMember()]
        public System.Int16 ClientDemoOtherCount { get; set; }

        [DataMember()]
        public System.Int16 ClientDemoAboriginalCount { get; set; }
        [DataMember()]
        public System.Int16 ClientDemoNonAboriginalCount { get; set; }
        [DataMember()]
        public System.Int16 ClientDemoUnknownAboriginalCount { get; set; }

        [DataMember()]
        public System.Int16 ClientDemoDisabledCount { get; set; }
        [DataMember()]
        public System.Int16 ClientDemoNonDisabledCount { get; set; }
    }
}
