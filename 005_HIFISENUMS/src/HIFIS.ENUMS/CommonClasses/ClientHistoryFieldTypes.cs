namespace HIFIS.ENUMS.CommonClasses
{
    public enum ClientHistoryFieldTypes
    {
        LastName = 1,
        FirstName = 2,
        DateOfBirth = 3,
        Gender = 4,
        VeteranStatus = 5,
        CitizenStatus = 6,
        AboriginalStatus = 7,
        FileNumber = 8,
        ClientState = 9,
        Disability = 10,
        MedicAlert = 11,
        MiddleName = 12,
        Alias1 = 13,
        Alias2 = 14,
        ClientIs = 15,
        InfoValidated = 16,
        ClientHousingStatus = 17,
        ChronicallyHomeless = 18
    }
}
