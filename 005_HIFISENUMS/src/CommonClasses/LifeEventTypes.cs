/*
 * Names legal and gang life events with explicit values 70 to 74, 95 and 96, declared out of
 * numeric order.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum LifeEventTypes
    {
        LegalPolice = 70,
        LegalCourt = 71,
        LegalOther = 74,
        LegalProbation = 72,
        LegalParole = 73,
        LegalBail = 95,
        Gang = 96
    }
}
