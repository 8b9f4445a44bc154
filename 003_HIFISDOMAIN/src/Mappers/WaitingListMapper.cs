/*
 * Maps waiting lists and client waiting-list entries between entity-model rows and WCF contracts,
 * choosing between NameE and NameF columns with BaseTableMapper.LanguagePicker and the caller's
 * authentication. The list-level mappers build each client entry with the ClientWaitingList
 * overload of ToWCF and then copy shared base fields through BaseTableMapper. The reverse mappers
 * build new entity rows, adding an initial status-history record only for unsaved entries. Mapping
 * reads navigation properties such as the list type, the client's person record and the status
 * history, so those must be loadable when these methods run.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.ENUMS;
using HIFIS.DATA.EntityDataModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace HIFIS.DOMAIN.Mappers
{
    public static class WaitingListMapper
    {        
        /// <summary>
        /// Produces a value/label pair of ID and name; the authentication argument is not
        /// consulted.
        /// </summary>
        public static ListItem ToListItem(HIFIS_WaitingLists ef, Authentication authentication)
        {
            var ret = new ListItem
            {
                Value = ef.WaitingListID,
                Label = ef.WaitingListName
            };
            return ret;
        }

        /// <summary>
        /// Splits client entries by end date: with ShowActive, an entry is kept if DateEnd is null
        /// or later than now; otherwise only entries whose DateEnd is earlier than now are kept. A
        /// null end date is dropped there because a lifted comparison with null is false. Every
        /// entry is fully mapped before filtering.
        /// </summary>
        public static WaitingList ToWCF(HIFIS_WaitingLists ef, bool ShowActive, Authentication authentication)
        {
            string TypeE = ef.HIFIS_WaitingListTypes.NameE;
            string TypeF = ef.HIFIS_WaitingListTypes.NameF;

            var ret = new WaitingList
            {
                WaitingListID = ef.WaitingListID,
                WaitingListName = ef.WaitingListName,
                WaitingListTypeID = ef.WaitingListTypeID,
                WaitingListTypeName = BaseTableMapper.LanguagePicker(TypeE, TypeF, authentication),
                ListDateStart = ef.ListDateStart,
                Comments = ef.Comments
            };

            if (ShowActive)
            {
                ret.ClientWaitingLists = ef.HIFIS_ClientWaitingLists.Select(
                    cwl => ToWCF(cwl, authentication)
                ).Where(
                    cwl => cwl.DateEnd.Equals(null) || (cwl.DateEnd > DateTime.Now)
                    ).ToList();
            }
            else
            {
                // For example, an entry that ended yesterday appears only here, while one ending
                // tomorrow or with no end date appears only in the active list.
                ret.ClientWaitingLists = ef.HIFIS_ClientWaitingLists.Select(
                    cwl => ToWCF(cwl, authentication)
                ).Where(
                    cwl => (cwl.DateEnd < DateTime.Now)
                    ).ToList();
            }

            ret.ServiceProviders = new List<int>();

            // Service providers are the organization IDs taken from the list's provider links, in
            // the order that collection yields them.
            ret.ServiceProviders = ef.HIFIS_Providers_WaitingLists.Select(
                sp => sp.OrganizationID
            ).ToList();

            //Map over generic base properties
            BaseTableMapper.ToWCF(ret, ef);

            return ret;
        }

        /// <summary>
        /// Same mapping as ToWCF, but every client entry is kept regardless of its end date.
        /// </summary>
        public static WaitingList ToWCFClient(this HIFIS_WaitingLists ef, bool ShowActive, Authentication authentication)
        {
            string TypeE = ef.HIFIS_WaitingListTypes.NameE;
            string TypeF = ef.HIFIS_WaitingListTypes.NameF;

            var ret = new WaitingList
            {
                WaitingListID = ef.WaitingListID,
                WaitingListName = ef.WaitingListName,
                WaitingListTypeID = ef.WaitingListTypeID,
                WaitingListTypeName = BaseTableMapper.LanguagePicker(TypeE, TypeF, authentication),
                ListDateStart = ef.ListDateStart,
                Comments = ef.Comments
            };

            ret.ClientWaitingLists = ef.HIFIS_ClientWaitingLists.Select(
                cwl => ToWCF(cwl, authentication)
            ).ToList();

            ret.ServiceProviders = new List<int>();

            ret.ServiceProviders = ef.HIFIS_Providers_WaitingLists.Select(
                sp => sp.OrganizationID
            ).ToList();

            //Map over generic base properties
            BaseTableMapper.ToWCF(ret, ef);

            return ret;
        }

        /// <summary>
        /// Leaves out Comments and all client entries, mapping only the list's identity, type,
        /// start date and provider IDs plus the base fields.
        /// </summary>
        public static WaitingList ToWCFMini(this HIFIS_WaitingLists ef, bool ShowActive, Authentication authentication)
        {
            string TypeE = ef.HIFIS_WaitingListTypes.NameE;
            string TypeF = ef.HIFIS_WaitingListTypes.NameF;

            var ret = new WaitingList
            {
                WaitingListID = ef.WaitingListID,
                WaitingListName = ef.WaitingListName,
                WaitingListTypeID = ef.WaitingListTypeID,
                WaitingListTypeName = BaseTableMapper.LanguagePicker(TypeE, TypeF, authentication),
                ListDateStart = ef.ListDateStart,
                ServiceProviders = ef.HIFIS_Providers_WaitingLists.Select(
                                    sp => sp.OrganizationID
                                 ).ToList()
            };

            //Map over generic base properties
            BaseTableMapper.ToWCF(ret, ef);

            return ret;
        }

        /// <summary>
        /// Copies only the list's own columns; client entries and provider links are not carried
        /// into the new row.
        /// </summary>
        public static HIFIS_WaitingLists ToEF(this WaitingList wcf, Authentication authentication)
        {
            var ret = new HIFIS_WaitingLists
            {
                WaitingListID = wcf.WaitingListID,
                WaitingListName = wcf.WaitingListName,
                WaitingListTypeID = wcf.WaitingListTypeID,
                ListDateStart = wcf.ListDateStart,
                Comments = wcf.Comments
            };

            BaseTableMapper.ToEF(ret, wcf, authentication);

            return ret;
        }

        /// <summary>
        /// The current status ID, name and date come from the last element of the status history,
        /// so the history must hold at least one record or Last throws InvalidOperationException.
        /// ClientName is formatted as "LastName, FirstName".
        /// </summary>
        public static ClientWaitingList ToWCF(HIFIS_ClientWaitingLists ef, Authentication authentication)
        {
            var ret = new ClientWaitingList {
                ClientWaitingListID = ef.ClientWaitingListID,
                WaitingListID = ef.WaitingListID,
                WaitingListName = ef.HIFIS_WaitingLists.WaitingListName,
                ClientID = ef.ClientID,
                ClientName = ef.HIFIS_Clients.HIFIS_People.LastName + ", " + ef.HIFIS_Clients.HIFIS_People.FirstName,
                WaitingRequestStatusTypeID = ef.HIFIS_WaitingListStatusHistory.Last().WaitingRequestStatusTypeID,
                WaitingRequestStatusName = BaseTableMapper.LanguagePicker(ef.HIFIS_WaitingListStatusHistory.Last().HIFIS_WaitingRequestStatusTypes.NameE, ef.HIFIS_WaitingListStatusHistory.Last().HIFIS_WaitingRequestStatusTypes.NameF, authentication),
                WaitingRequestPriorityName = BaseTableMapper.LanguagePicker(ef.HIFIS_WaitingRequestPriorityTypes.NameE, ef.HIFIS_WaitingRequestPriorityTypes.NameF, authentication),
                WaitingRequestReasonName = BaseTableMapper.LanguagePicker(ef.HIFIS_WaitingRequestReasonTypes.NameE, ef.HIFIS_WaitingRequestReasonTypes.NameF, authentication),
                WaitingRequestPriorityTypeID = ef.WaitingRequestPriorityTypeID,
                WaitingRequestReasonTypeID = ef.WaitingRequestReasonTypeID,
                DateStart = ef.DateStart,
                DateEnd = ef.DateEnd,
                Comments = ef.Comment,
                StatusDate = ef.HIFIS_WaitingListStatusHistory.Last().StatusDate
            };

            // Each history record becomes a WaitingListStatus, in collection order, holding only
            // its localized type name and date. Add is called on ret.StatusHistory, so the
            // contract must already provide that list.
            foreach( var x in ef.HIFIS_WaitingListStatusHistory )
            {
                var temp = new WaitingListStatus();
                temp.StatusTypeName = BaseTableMapper.LanguagePicker(x.HIFIS_WaitingRequestStatusTypes.NameE, x.HIFIS_WaitingRequestStatusTypes.NameF, authentication);
                temp.StatusDate = x.StatusDate;
                ret.StatusHistory.Add(temp);
            }
            BaseTableMapper.ToWCF(ret, ef);

            return ret;
        }

        /// <summary>
        /// Copies the contract's columns into a new entity row; the status fields are not columns
        /// of this row and are used only for the history record below.
        /// </summary>
        public static HIFIS_ClientWaitingLists ToEF(this ClientWaitingList wcf, Authentication authentication)
        {
            var ret = new HIFIS_ClientWaitingLists();

            ret.ClientID = wcf.ClientID;
            ret.ClientWaitingListID = wcf.ClientWaitingListID;
            ret.Comment = wcf.Comments;
            ret.DateEnd = wcf.DateEnd;
            ret.DateStart = wcf.DateStart;
            ret.WaitingListID = wcf.WaitingListID;
            ret.WaitingRequestPriorityTypeID = wcf.WaitingRequestPriorityTypeID;
            ret.WaitingRequestReasonTypeID = wcf.WaitingRequestReasonTypeID;

            // An ID of 0 marks an entry that has not been saved, so it gets its first
            // status-history record from the contract's status ID and date. For a nonzero ID,
            // StatusDate and WaitingRequestStatusTypeID are left out of the result.
            if (ret.ClientWaitingListID == 0)
            {
                var history = new HIFIS_WaitingListStatusHistory();
                history.ClientWaitingListID = wcf.ClientWaitingListID;
                history.StatusDate = wcf.StatusDate;
                history.WaitingRequestStatusTypeID = wcf.WaitingRequestStatusTypeID;
                ret.HIFIS_WaitingListStatusHistory.Add(history);
            }
            
            BaseTableMapper.ToEF(ret, wcf, authentication);

            return ret;
        }
    }
}
