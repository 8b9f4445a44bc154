/*
 * Converts appointments between entity rows and service contracts, one at a time or as a list.
 * Reading flattens the related place, person and organization into name fields and turns the Y/N
 * follow-through column into a bool. Writing sets only the key and value columns plus the Y/N
 * flag, and leaves the related objects unset. Each direction finishes with BaseTableMapper for the
 * shared columns.
 */
using HIFIS.DATA.EntityDataModel;
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;

namespace HIFIS.DOMAIN.Mappers
{
    public static class AppointmentMapper
    {
        public static List<Appointment> ToWCF(List<HIFIS_Appointments> pEF, Authentication authentication)
        {
            // Projects each entity through the single-item ToWCF and keeps list order; a null list
            // throws from Select.
            return pEF.Select(ef => ToWCF(ef, authentication)).ToList();
        }

        public static Appointment ToWCF(this HIFIS_Appointments pEF, Authentication authentication)
        {
            // The follow-through flag is true only for an exact "Y", so "N", null and lowercase
            // "y" all give false. A missing place or person leaves its name fields null instead of
            // throwing.
            Appointment appointmentReturn = new Appointment()
            {
                AppointmentID = pEF.AppointmentID,
                AppointmentTypeID = (short)pEF.AppointmentTypeID,
                ClientID = pEF.ClientID,
                Comments = pEF.Comments,
                StartDateTime = pEF.StartDateTime,
                Description = pEF.Description,
                FollowedThroughYN = pEF.FollowThroughYN == "Y",
                PersonID = pEF.PersonID,
                PlaceID = pEF.PlaceID,
                PlaceName = pEF.HIFIS_Places == null ? null : pEF.HIFIS_Places.Name,
                PersonFirstName = pEF.HIFIS_People == null ? null : pEF.HIFIS_People.FirstName,
                PersonLastName = pEF.HIFIS_People == null ? null : pEF.HIFIS_People.LastName,
                EndDateTime = pEF.EndDateTime,
                OrganizationID = pEF.OrgID,
                OrganizationName = BaseTableMapper.OrgName(pEF.HIFIS_Organizations, authentication)

            };
            BaseTableMapper.ToWCF(appointmentReturn, pEF);

            return appointmentReturn;
        }

        public static HIFIS_Appointments ToEF(this Appointment pWCF, Authentication authentication)
        {
            // Builds a new entity from IDs and values only, without attaching related place,
            // person or organization objects. The bool flag is written back as "Y" or "N".
            HIFIS_Appointments newEF = new HIFIS_Appointments()
            {
                AppointmentID = pWCF.AppointmentID,
                AppointmentTypeID = (short)pWCF.AppointmentTypeID,
                ClientID = pWCF.ClientID,
                Comments = pWCF.Comments,
                StartDateTime = pWCF.StartDateTime,
                Description = pWCF.Description,
                FollowThroughYN = pWCF.FollowedThroughYN ? "Y" : "N",

                PersonID = pWCF.PersonID,
                PlaceID = pWCF.PlaceID,
                EndDateTime = pWCF.EndDateTime,
                OrgID = pWCF.OrganizationID
            };
            BaseTableMapper.ToEF(newEF, pWCF, authentication);
            return newEF;
        }

        public static HIFIS_Appointments ToEF(ref HIFIS_Appointments ef, Appointment wcf, Authentication authentication)
        {
            // Overwrites each mapped column of the caller's entity, including its AppointmentID,
            // and returns that same instance.
            ef.AppointmentID = wcf.AppointmentID;
            ef.AppointmentTypeID = (short)wcf.AppointmentTypeID;
            ef.ClientID = wcf.ClientID;
            ef.Comments = wcf.Comments;
            ef.StartDateTime = wcf.StartDateTime;
            ef.Description = wcf.Description;
            ef.FollowThroughYN = wcf.FollowedThroughYN ? "Y" : "N";
            ef.PersonID = wcf.PersonID;
            ef.PlaceID = wcf.PlaceID;
            ef.EndDateTime = wcf.EndDateTime;
            ef.OrgID = wcf.OrganizationID;

            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }
    }
}
