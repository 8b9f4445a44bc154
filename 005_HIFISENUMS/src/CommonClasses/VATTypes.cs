/*
 * Defines one VAT type with value 1, spelled vat or VAT.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum VATTypes
    {
        vat = 1,
        VAT = vat
    }
}
