/*
 * Finds a person's default photo attachment and converts it to the WCF contract type, returning
 * null when none exists. Callers can look up by client ID, which is resolved to the client's
 * PersonID first, or by person ID directly. Both lookups keep only attachments flagged DefaultYN
 * "Y" with identification type 18.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.UnitsOfWork;
using HIFIS.ENUMS;
using HIFIS.DOMAIN.Mappers;
using System;
using System.ServiceModel;
using System.Linq;

namespace HIFIS.DOMAIN.BusinessRules
{
    class ClientPhotoBusinessRules : IdentificationBusinessRules
    {
        public ClientPhotoBusinessRules(UnitOfWork UnitOfWork) : base(UnitOfWork) { }

        internal IdentificationAttachment GetDefaultPhoto(int clientID, Authentication authentication)
        {
            IdentificationAttachment DefaultPhoto = null;

            /**************************************************************
             * 18 is the IdentificationTypeID for Photos
             * */
            HIFIS_Clients Client = GetClient(clientID);
            // If several attachments match, FirstOrDefault takes whichever the repository returns
            // first.
            HIFIS_PeopleIdentificationAttachments PreferredPhoto = 
                drAttachments.Get(a => a.DefaultYN.Equals("Y") && a.HIFIS_PeopleIdentification.IdentificationTypeID == 18 && a.HIFIS_PeopleIdentification.HIFIS_People.PersonID == Client.PersonID).FirstOrDefault();


            // With no matching attachment, DefaultPhoto stays null and the caller receives null.
            if (PreferredPhoto != null)
            {
                IdentificationMapper.ToWCF(out DefaultPhoto, PreferredPhoto);
            }

            return DefaultPhoto;
        }
        /// <summary>
        /// Uses the same filter as GetDefaultPhoto but matches the given person ID without looking
        /// up a client.
        /// </summary>
        internal IdentificationAttachment GetDefaultPhotoPeople(int personID, Authentication authentication)
        {
            IdentificationAttachment DefaultPhoto = null;
            HIFIS_PeopleIdentificationAttachments PreferredPhoto = 
                drAttachments.Get(a => a.DefaultYN.Equals("Y") && a.HIFIS_PeopleIdentification.IdentificationTypeID == 18 && a.HIFIS_PeopleIdentification.HIFIS_People.PersonID == personID).FirstOrDefault();
            if (PreferredPhoto != null)
            {
                IdentificationMapper.ToWCF(out DefaultPhoto, PreferredPhoto);
            }
            return DefaultPhoto;
        }

    }

}
