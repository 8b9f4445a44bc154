/*
 * Names document categories with values 1 to 4, 8 to 13 and 16; no member is declared in the gaps.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum DocumentTypes
    {
        Identification = 1,
        CaseManagement = 2,
        Incident = 3,
        Document = 4,
        HifisReport = 8,
        CustomReport = 9,
        ArchivedReport = 10,
        HousingPlacement = 11,
        Consent = 12,
        Barcode = 13,
        VAT = 16
    }
}
