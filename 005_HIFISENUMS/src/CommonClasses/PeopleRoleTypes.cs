/*
 * Names people roles with explicit values from 1 to 18, declared out of numeric order and with
 * gaps.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum PeopleRoleTypes
    {
        Landlord = 3,
        Client = 11,
        Staff = 12,
        CaseWorker = 16,
        Unassigned = 15,
        EmergencyContact = 1,
        ContractorWorker = 17,
        Pharmacist = 7,
        Doctor = 6,
        ProbationOfficer = 4,
        PiTVolunteer = 18,
    }
}
