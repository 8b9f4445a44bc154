/*
 * Names eighteen employer sectors valued 1 to 18 without gaps, ending with Other at 18.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum EmployerTypes
    {
        PublicServant = 1,
        Banking = 2,
        Retailsale = 3,
        Education = 4,
        CustomerService = 5,
        FoodServiceIndustry = 6,
        Transportation = 7,
        SelfEmployed = 8,
        Agriculture = 9,
        HealthCare = 10,
        Manufacturing = 11,
        Construction = 12,
        Mining = 13,
        SocialService = 14,
        InformationTechnology = 15,
        RealEstate = 16,
        Finance = 17,
        /// <summary>
        /// A member added after this line without a value would take 19, after Other.
        /// </summary>
        Other = 18,
    }
}
