namespace HIFIS.DOMAIN.BusinessRules.VAT
{
    /// <summary>
    /// Default class for scoresheet calculation
    /// </summary>
    internal class VATCalculation_Default : A_VATCalculation
    {
    }
}
