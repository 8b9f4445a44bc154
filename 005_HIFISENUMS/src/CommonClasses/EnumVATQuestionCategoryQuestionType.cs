namespace HIFIS.ENUMS.CommonClasses
{
    /// <summary>
    /// Values run 1 to 10 without gaps or aliases. default of this enum is 0, which is not a
    /// member.
    /// </summary>
    public enum EnumVATQuestionCategoryQuestionType
    {
        HistoryOfHousing = 1,
        Risk = 2,
        Socialization = 3,
        Wellness = 4,
        Family = 5,
        MHFamily = 6,
        SUFamily = 7,
        CFamily = 8,
        SBFamily = 9,
        HFamily = 10
    }
}
