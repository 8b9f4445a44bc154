/*
 * Maps incidents between the entity model and the service contracts, together with their
 * witnesses, involved people, emergency service types and attached documents. ToWCF, ToWCF_Mini
 * and ToEF are extension methods on the incident types, and they call the witness, involved-person
 * and attachment overloads for each child row. Each mapping ends by passing both objects to
 * BaseTableMapper. Person names reach the contract only when reading; when writing, only the
 * person keys go back to the entity.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DOMAIN.Classes;
using System.Collections.Generic;
using System.Linq;

namespace HIFIS.DOMAIN.Mappers
{
    public static class IncidentMapper
    {
        /// <summary>
        /// Reads the witness's first and last name through the HIFIS_People navigation, so that
        /// related person must be loaded.
        /// </summary>
        public static PeopleWitness ToWCF(HIFIS_Incident_PeopleWitnesses ef, Authentication authentication)
        {
            PeopleWitness wcf = new PeopleWitness()
            {
                PeopleWitnessID = ef.PeopleWitnessID,
                PeopleWitnessFirstName = ef.HIFIS_People.FirstName,
                PeopleWitnessLastName = ef.HIFIS_People.LastName,
                PeopleID = ef.PersonID,
                IncidentID = ef.IncidentID
            };
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        /// <summary>
        /// Only the keys are copied back; the contract's name fields are not used when writing.
        /// </summary>
        public static HIFIS_Incident_PeopleWitnesses ToEF(PeopleWitness wcf, Authentication authentication)
        {
            HIFIS_Incident_PeopleWitnesses ef = new HIFIS_Incident_PeopleWitnesses()
            {
                PersonID = wcf.PeopleID,
                PeopleWitnessID = wcf.PeopleWitnessID,
                IncidentID = wcf.IncidentID
            };
            BaseTableMapper.ToEF(ef, wcf, authentication);

            return ef;
        }

        /// <summary>
        /// Same shape as the witness mapping: the names come from HIFIS_People, which must be
        /// loaded.
        /// </summary>
        public static PeopleInvolved ToWCF(HIFIS_Incident_PeopleInvolved ef, Authentication authentication)
        {
            PeopleInvolved wcf = new PeopleInvolved()
            {
                PeopleInvolvedID = ef.PeopleInvolvedID,
                PeopleInvolvedFirstName = ef.HIFIS_People.FirstName,
                PeopleInvolvedLastName = ef.HIFIS_People.LastName,
                PeopleID = ef.PersonID,
                IncidentID = ef.IncidentID
            };
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        /// <summary>
        /// Mirrors the witness ToEF: it copies the person, row and incident keys only.
        /// </summary>
        public static HIFIS_Incident_PeopleInvolved ToEF(PeopleInvolved wcf, Authentication authentication)
        {
            var ef = new HIFIS_Incident_PeopleInvolved()
            {
                PersonID = wcf.PeopleID,
                PeopleInvolvedID = wcf.PeopleInvolvedID,
                IncidentID = wcf.IncidentID
            };
            BaseTableMapper.ToEF(ef, wcf, authentication);

            return ef;
        }

        /// <summary>
        /// Full read of an incident. ChargesLaidYN becomes true only for "Y" or "y"; "N", null or
        /// any other text gives false. Emergency service rows are reduced to their type IDs, and a
        /// null child collection stays null rather than becoming an empty list. OrganizationName is
        /// resolved by BaseTableMapper.OrgName with the caller's authentication.
        /// </summary>
        public static Incident ToWCF(this HIFIS_Incidents ef, Authentication authentication)
        {
            Incident wcf = new Incident()
            {
                IncidentID = ef.IncidentID,
                IncidentTypeID = ef.IncidentTypeID,
                OrganizationID = ef.OrganizationID,
                PoliceBadge = ef.PoliceBadge,
                PoliceReportNo = ef.PoliceReportNo,
                IncidentDateAndTime = ef.IncidentDateAndTime,
                EmergencyServiceType = ef.HIFIS_Incidents_EmergencyTypes == null ? null :
                                       ef.HIFIS_Incidents_EmergencyTypes.Select(est => est.EmergencyServiceTypeID).ToList(),
                ChargesLaidYN = (ef.ChargesLaidYN == "Y" || ef.ChargesLaidYN == "y") ? true : false,
                DispositionTypeID = ef.DispositionTypeID,
                Comment = ef.Comments,
                Location = ef.Location,
                OrganizationName = BaseTableMapper.OrgName(ef.HIFIS_Organizations, authentication),
                PeopleWitness = ef.HIFIS_Incident_PeopleWitnesses == null ? null :
                                ef.HIFIS_Incident_PeopleWitnesses.Select(pw => ToWCF(pw, authentication)).ToList(),
                PeopleInvolved = ef.HIFIS_Incident_PeopleInvolved == null ? null :
                                ef.HIFIS_Incident_PeopleInvolved.Select(pw => ToWCF(pw, authentication)).ToList(),
                AttachmentsDisplay = ToWCF(ef.HIFIS_Incidents_Documents.ToList()),
            };
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        /// <summary>
        /// Lighter read that keeps the key, organization, type, date, location, people and
        /// attachment display list. It leaves PoliceBadge, PoliceReportNo, ChargesLaidYN,
        /// DispositionTypeID, Comment and EmergencyServiceType at their defaults.
        /// </summary>
        public static Incident ToWCF_Mini(this HIFIS_Incidents ef, Authentication authentication)
        {
            Incident wcf = new Incident()
            {
                IncidentID = ef.IncidentID,
                OrganizationID = ef.OrganizationID,
                OrganizationName = BaseTableMapper.OrgName(ef.HIFIS_Organizations, authentication),
                IncidentTypeID = ef.IncidentTypeID,
                IncidentDateAndTime = ef.IncidentDateAndTime,
                Location = ef.Location,
                PeopleWitness = ef.HIFIS_Incident_PeopleWitnesses == null ? null :
                                ef.HIFIS_Incident_PeopleWitnesses.Select(pw => ToWCF(pw, authentication)).ToList(),
                PeopleInvolved = ef.HIFIS_Incident_PeopleInvolved == null ? null :
                                ef.HIFIS_Incident_PeopleInvolved.Select(pw => ToWCF(pw, authentication)).ToList(),
                AttachmentsDisplay = ToWCF(ef.HIFIS_Incidents_Documents.ToList()),
            };
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        /// <summary>
        /// Maps each incident document link to its display shape; an empty list gives an empty
        /// list.
        /// </summary>
        public static List<IncidentAttachmentDisplay> ToWCF(List<HIFIS_Incidents_Documents> pEF)
        {
            List<IncidentAttachmentDisplay> pWCF = new List<IncidentAttachmentDisplay>();
            foreach (HIFIS_Incidents_Documents pp in pEF)
            {
                IncidentAttachmentDisplay wcf;
                ToWCF(out wcf, pp);
                pWCF.Add(wcf);
            }
            return pWCF;
        }


        /// <summary>
        /// The name and MIME type are read from the linked HIFIS_Documents row, which must be
        /// loaded; the document body is not included.
        /// </summary>
        public static void ToWCF(out IncidentAttachmentDisplay wcf, HIFIS_Incidents_Documents pEF)
        {
            wcf = new IncidentAttachmentDisplay();
            wcf.IncidentDocumentID = pEF.IncidentDocumentID;
            wcf.IncidentID = pEF.IncidentID;
            wcf.DocumentID = pEF.DocumentID;
            wcf.MIMEType = pEF.HIFIS_Documents.MIMEType;
            wcf.Name = pEF.HIFIS_Documents.Name;
            BaseTableMapper.ToWCF(wcf, pEF);
        }

        /// <summary>
        /// Builds a new incident entity. ChargesLaidYN is written as "Y" or "N", so a stored "y"
        /// that was read as true comes back as "Y". Each emergency service type ID becomes its own
        /// row tagged with the contract's IncidentID; for example, IDs 3 and 5 give two rows
        /// sharing that IncidentID.
        /// </summary>
        public static HIFIS_Incidents ToEF(this Incident wcf, Authentication authentication)
        {
            HIFIS_Incidents ef = new HIFIS_Incidents()
            {
                IncidentID = wcf.IncidentID,
                IncidentTypeID = wcf.IncidentTypeID,
                OrganizationID = wcf.OrganizationID,
                PoliceBadge = wcf.PoliceBadge,
                PoliceReportNo = wcf.PoliceReportNo,
                IncidentDateAndTime = wcf.IncidentDateAndTime,
                HIFIS_Incidents_EmergencyTypes = wcf.EmergencyServiceType == null ? null :
                                                 wcf.EmergencyServiceType.Select(est => new HIFIS_Incidents_EmergencyTypes
                                                 {
                                                     IncidentID = wcf.IncidentID,
                                                     EmergencyServiceTypeID = est
                                                 }).ToList(),
                ChargesLaidYN = wcf.ChargesLaidYN ? "Y" : "N",
                DispositionTypeID = wcf.DispositionTypeID,
                Comments = wcf.Comment,
                Location = wcf.Location,
                HIFIS_Incident_PeopleWitnesses = wcf.PeopleWitness == null ? null :
                                                 wcf.PeopleWitness.Select(pw => ToEF(pw, authentication)).ToList(),
                HIFIS_Incident_PeopleInvolved = wcf.PeopleInvolved == null ? null :
                                                 wcf.PeopleInvolved.Select(pw => ToEF(pw, authentication)).ToList(),
            };

            // Attachments are mapped only when supplied. Each one becomes a new incident-document
            // link carrying the contract's IncidentID and a document built by
            // DocumentsMapper.ToEF. When Attachments is null, the document collection is not
            // assigned here.
            if(wcf.Attachments != null)
            {
                ef.HIFIS_Incidents_Documents = wcf.Attachments.Select(a => new HIFIS_Incidents_Documents()
                {
                    IncidentID = wcf.IncidentID,
                    HIFIS_Documents = DocumentsMapper.ToEF(a, authentication)
                }).ToList();
            }
            BaseTableMapper.ToEF(ef, wcf, authentication);

            return ef;
        }
    }
}
