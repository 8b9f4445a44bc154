using System.Xml.Serialization;
namespace HIFIS.ENUMS.CommonClasses
{
    /// <summary>
    /// Overall this enum is taken from "m_ServiceTypes" dictionary
    /// Changing of numeric values or changing of name of any enum 
    /// we be reflected in overall behavior of HIFIS all pages and (including 
    /// reports are effected)    
    /// </summary>
    public enum ServiceTypes
    {
        /// <summary>
        /// Stay is 1 and the rest start at 31, so values 2 to 30 are unused.
        /// </summary>
        Stay = 1,
        Goods = 31,
        Storage = 32,
        Reservation = 33,
        Turnaways = 34,
        Housing = 35,
        FoodBanks = 36,
        Other = 37,
        CaseManagement = 38,
        SPDAT = 39,
        HousingSubsidy = 40,
        VAT = 41,
        GroupActivities = 42,
        HousingLossPrevention = 43,  
        Diversion = 44,
        /// <summary>
        /// The names below alias the values above; FoodBanks (36) and Other (37) have no alias.
        /// </summary>
        ADMISSIONS = Stay,
        ServiceLogStays = Stay,
        ServiceLogGoodsServices = Goods,
        ServiceLogStorage = Storage,
        ServiceLogLodgingBooking = Reservation,
        ServiceLogTurnAway = Turnaways,
        ServiceLogHousingAdoption = Housing,
        ServiceLogCaseManagement = CaseManagement,
        ServiceLogSPDATAssessment = SPDAT,
        ServiceLogHousingSubsidy = HousingSubsidy,
        ServiceLogVATAssessment = VAT,
        ServiceLogGroupActivity = GroupActivities,
        ServiceLogDiversion = Diversion,
        /// <summary>
        /// The last three ServiceLog names take their own values, 45 to 47.
        /// </summary>
        ServiceLogContactAttempt = 45,
        ServiceLogHousingCoOp = 46,
        DeleteServiceLog = 47
    }
}
