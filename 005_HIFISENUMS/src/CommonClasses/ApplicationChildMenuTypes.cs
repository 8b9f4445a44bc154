namespace HIFIS.ENUMS.CommonClasses
{
    /// <summary>
    /// The values are sparse and fixed. An integer between them casts without error but matches no
    /// member.
    /// </summary>
    public enum ApplicationChildMenuTypes
    {
        HousingPlacement = 9,	// Housing Placement
        ThirdPartyTools = 71,	// 3rd Party Tools
        LiveSurveys = 80,		// Live Surveys
        DataEntrySurveys = 86,	// Data Entry Surveys
        LiveSurveyPagings = 89	// Live Survey Pagings
    }
}
