/*
 * Converts between Entity Framework rows for organizations, rooms, beds, bed status and bed
 * counts, digital contacts, service types and mandatory-field settings, and the WCF data contracts
 * returned to clients. Read-direction methods copy scalar columns and use YNBoolean from
 * BaseTableMapper to turn YN flags into booleans; several then pass the entity to the contract's
 * ToWCF extension. The full organization mapping walks the graph: it calls the room mapper, which
 * calls the bed mapper, and it flattens digital contacts and join rows into single fields and ID
 * lists. The write direction either fills an entity the caller supplies or builds new history and
 * contact rows stamped with DateTime.Now and the caller's Authentication.
 */
using AutoMapper;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using System;
using System.Collections.Generic;
using System.Linq;
using static HIFIS.DOMAIN.Mappers.BaseTableMapper;
using DigitalContactTypeEnum = HIFIS.ENUMS.CommonClasses.DigitalContactTypes;

namespace HIFIS.DOMAIN.Mappers
{
  /// <summary>
  /// Stateless helpers: every method builds a new object or updates the one passed in, so calls can
  /// be made in any order.
  /// </summary>
  public static class OrganizationMapper
  {
    /// <summary>
    /// Exchanges a FULL Organization EF dataobject to a SMALL WCF dataobject
    /// </summary>
    public static OrganizationTombstone OrganizationToWcf(HIFIS_Organizations pEF, Authentication authentication)
    {
      OrganizationTombstone wcf = new OrganizationTombstone(); ;

      wcf.OrganizationID = pEF.OrganizationID;
      wcf.Name = pEF.Name;
      wcf.ParentOrganizationID = pEF.ParentOrganizationID;
      // The parent is a navigation property; when it is not loaded or the organization has no
      // parent, ParentOrganizationName stays unset while ParentOrganizationID is still copied.
      if (pEF.HIFIS_Organizations2 != null)
      {
        wcf.ParentOrganizationName = pEF.HIFIS_Organizations2.Name;
      }
      wcf.AllowConcurrentStays = pEF.AllowConcurrentStaysYN;
      wcf.Active = pEF.ActiveYN;
      wcf.ClusterID = pEF.ClusterID;
      wcf.ClusterName = pEF.HIFIS_Cluster.Name;

      wcf.CanSeeMale = YNBoolean(pEF.CanSeeMaleYN);
      wcf.CanSeeFemale = YNBoolean(pEF.CanSeeFemaleYN);
      wcf.CanSeeYouth = YNBoolean(pEF.CanSeeYouthYN);
      wcf.CanSeeChildren = YNBoolean(pEF.CanSeeChildrenYN);
      wcf.Privacy = YNBoolean(pEF.PrivacyYN);
      wcf.BedDisplayExpanded = YNBoolean(pEF.BedViewExpandedYN);
      wcf.ChildhoodAge = pEF.ChildhoodAge;
      wcf.YouthAge = pEF.YouthAge;
      wcf.SeniorAge = pEF.SeniorAge;
      wcf.FamilyHeadAgeMin = pEF.FamilyHeadAgeMin;
      wcf.CustomTableLabelName = pEF.CustomTablesName;
      wcf.ServiceProviderTypeID = pEF.ServiceProviderTypeID;
      wcf.Comments = pEF.Comments;
      wcf.CutOffTime = pEF.CutOffTime;
      wcf.TargetClienteleTypeID = pEF.TargetClienteleTypeID;

      // Only a loaded address list is mapped, through AddressMapper; otherwise AddressDetails is
      // null rather than an empty object.
      wcf.AddressDetails = pEF.HIFIS_Addresses == null ? null : AddressMapper.ToWCF(pEF.HIFIS_Addresses, authentication);

      // Each room goes through ToWCF(HIFIS_Rooms), which maps that room's beds in turn, so one
      // organization call returns the full room and bed tree.
      if (pEF.HIFIS_Rooms != null)
      {
        foreach (HIFIS_Rooms efRooms in pEF.HIFIS_Rooms)
        {
          wcf.Rooms.Add(ToWCF(efRooms));
        }
      }

      // Contacts are matched by type ID: 11 fills Telephone1 and Extension, 7 Fax, 8 Email and 10
      // Web, and other types are ignored. If two contacts share a type, the later one in the
      // collection wins; for example, two type 8 rows "a@x" then "b@x" leave Email as "b@x".
      if (pEF.HIFIS_DigitalContacts != null)
      {
        foreach (HIFIS_DigitalContacts efDigitalContacts in pEF.HIFIS_DigitalContacts)
        {
          if (efDigitalContacts.DigitalContactTypeID == 11)
          {
            wcf.Telephone1 = efDigitalContacts.DigitalContactValue;
            wcf.Extension = efDigitalContacts.DigitalContactExt;
          }
          if (efDigitalContacts.DigitalContactTypeID == 7)
          {
            wcf.Fax = efDigitalContacts.DigitalContactValue;
          }

          if (efDigitalContacts.DigitalContactTypeID == 8)
          {
            wcf.Email = efDigitalContacts.DigitalContactValue;
          }

          if (efDigitalContacts.DigitalContactTypeID == 10)
          {
            wcf.Web = efDigitalContacts.DigitalContactValue;
          }
        }
      }

      // Each join collection is reduced to its type IDs, so the contract carries only the selected
      // IDs and none of the related names.
      wcf.GendersServed = pEF.HIFIS_Organization_GenderTypes.Select(a => a.GenderTypeID).ToList();
      wcf.OrgAttributes = pEF.HIFIS_Organization_OrgAttributeTypes.Select(a => a.OrgAttributeTypeID).ToList();
      wcf.ServicesOffered = pEF.HIFIS_Organization_ServicesOffered.Select(a => a.ServicesOfferedTypeID).ToList();

      // The row version is sent out so that OrganizationToEF can put it back on the entity when
      // the client saves.
      wcf.HifisRowVersion = pEF.HifisRowVersion;
      wcf.LastUpdatedBy = pEF.LastUpdatedBy;

      wcf.ToWCF(pEF);
      return wcf;
    }

    /// <summary>
    /// Exchanges a SMALL (Name/OrgID) Organization EF dataobject to a SMALL WCF dataobject
    /// </summary>
    public static OrganizationTombstone OrganizationToWcf_Meta(HIFIS_Organizations pEF, Authentication authentication)
    {
      OrganizationTombstone wcf = new OrganizationTombstone();
      wcf.OrganizationID = pEF.OrganizationID;
      wcf.Name = pEF.Name;
      return wcf;
    }

    /// <summary>
    /// Carries the settings subset of OrganizationToWcf: flags, age thresholds and the custom table
    /// label. Rooms, contacts, address, cluster and join lists are left unset.
    /// </summary>
    public static OrganizationTombstone SettingsToWcf(HIFIS_Organizations pEF, Authentication authentication)
    {
      OrganizationTombstone wcf = new OrganizationTombstone();

      wcf.OrganizationID = pEF.OrganizationID;
      wcf.Name = pEF.Name;
      // Convert.ToInt16 narrows the parent ID to short; a null value converts to 0, and a value
      // outside short's range throws OverflowException.
      wcf.ParentOrganizationID = Convert.ToInt16(pEF.ParentOrganizationID);
      wcf.ServiceProviderTypeID = pEF.ServiceProviderTypeID;
      wcf.Active = pEF.ActiveYN;

      wcf.CanSeeMale = YNBoolean(pEF.CanSeeMaleYN);
      wcf.CanSeeFemale = YNBoolean(pEF.CanSeeFemaleYN);
      wcf.CanSeeYouth = YNBoolean(pEF.CanSeeYouthYN);
      wcf.CanSeeChildren = YNBoolean(pEF.CanSeeChildrenYN);
      wcf.Privacy = YNBoolean(pEF.PrivacyYN);
      wcf.BedDisplayExpanded = YNBoolean(pEF.BedViewExpandedYN);
      wcf.ChildhoodAge = pEF.ChildhoodAge;
      wcf.YouthAge = pEF.YouthAge;
      wcf.SeniorAge = pEF.SeniorAge;
      wcf.FamilyHeadAgeMin = pEF.FamilyHeadAgeMin;
      wcf.CustomTableLabelName = pEF.CustomTablesName;

      wcf.ToWCF(pEF);
      return wcf;
    }

    /// <summary>
    /// Beds are read from the navigation collection with no null check, so HIFIS_Beds must be
    /// loaded or empty when this is called.
    /// </summary>
    public static OrganizationRooms ToWCF(HIFIS_Rooms pEF)
    {
      OrganizationRooms wcf = new OrganizationRooms();
      wcf.ActiveYN = pEF.ActiveYN;
      wcf.RoomID = pEF.RoomID;

      foreach (HIFIS_Beds efRoomBeds in pEF.HIFIS_Beds)
      {
        wcf.Beds.Add(ToWCF(efRoomBeds));
      }

      return wcf;
    }

    public static OrganizationBeds ToWCF(HIFIS_Beds pEF)
    {
      OrganizationBeds wcf = new OrganizationBeds();
      wcf.BedID = pEF.BedID;
      wcf.RoomID = pEF.RoomID;
      wcf.ActiveYN = pEF.ActiveYN;
      return wcf;
    }

    /// <summary>
    /// Copies only AddressLn1 from the first address in the list; ElementAt(0) throws
    /// ArgumentOutOfRangeException when the list is empty, so callers pass at least one row.
    /// </summary>
    public static OrganizationAddress ToWCF(List<HIFIS_Addresses> pEF, Authentication authentication)
    {
      OrganizationAddress wcf = new OrganizationAddress();


      wcf.AddressLn1 = pEF.ElementAt(0).AddressLn1;

      return wcf;
    }

    /// <summary>
    /// Differs from ToWCF(HIFIS_Organizations, Authentication) below: this one also sets Active and
    /// runs the ToWCF extension, while that one sets only ID, Name and IsServiceProvider.
    /// </summary>
    public static OrganizationBasic ToWcf(HIFIS_Organizations pEF, Authentication authentication)
    {
      OrganizationBasic wcf = new OrganizationBasic
      {
        OrganizationID = pEF.OrganizationID,
        Name = pEF.Name,
        Active = pEF.ActiveYN,
        IsServiceProvider = YNBoolean(pEF.PointOfServiceYN),
      }; ;

      wcf.ToWCF(pEF);

      return wcf;
    }

    /// <summary>
    /// Builds a value/label pair with the organization ID as Value and its Name as Label, for
    /// drop-down lists.
    /// </summary>
    public static ListItem ToWcfListItem(HIFIS_Organizations pEF, Authentication authentication)
    {
      ListItem wcf = new ListItem
      {
        Value = pEF.OrganizationID,
        Label = pEF.Name,
      };
      return wcf;
    }

    public static OrganizationBasic ToWCF(HIFIS_Organizations pEF, Authentication authentication)
    {
      OrganizationBasic wcf = new OrganizationBasic();

      wcf.OrganizationID = pEF.OrganizationID;
      wcf.Name = pEF.Name;
      wcf.IsServiceProvider = YNBoolean(pEF.PointOfServiceYN);

      return wcf;
    }


    /// <summary>
    /// Maps each service type through ToWCF(HIFIS_ServiceTypes, Authentication), keeping the input
    /// order; an empty list gives an empty list.
    /// </summary>
    public static List<OrganizationsService> ToWCF(List<HIFIS_ServiceTypes> pEF, Authentication authentication)
    {
      List<OrganizationsService> wcf = new List<OrganizationsService>();
      foreach (HIFIS_ServiceTypes item in pEF)
      {
        wcf.Add(ToWCF(item, authentication));
      }
      return wcf;
    }

    #region bed start
    /// <summary>
    /// Converts the bed.
    /// </summary>
    /// <param name="bed">The bed.</param>
    /// <param name="authentication">The authentication.</param>
    public static HIFIS_BedStatusHistory ToEF(BedTombstone bed, Authentication authentication)
    {
      // Starts a new open status entry for the bed: StartDate is the server's local time and
      // EndDate null marks it as current.
      var bedsh = new HIFIS_BedStatusHistory();
      bedsh.BedID = bed.ID;
      bedsh.BedStatusTypeID = bed.BedStatusTypeID;
      bedsh.StartDate = DateTime.Now;
      bedsh.EndDate = null;
      bedsh.Comments = bed.Comments;
      bedsh.ToEF(bed, authentication);

      return bedsh;
    }

    /// <summary>
    /// Used when a bed is first created: the status comes from the bed entity rather than the
    /// contract, and the comment is fixed to "Bed Created".
    /// </summary>
    public static HIFIS_BedStatusHistory ToEF(HIFIS_Beds bedEntity, BedTombstone bed, Authentication authentication)
    {
      var bedsh = new HIFIS_BedStatusHistory();
      bedsh.BedID = bedEntity.BedID;
      // The explicit short cast narrows the entity's status type ID to the history column's type;
      // if the source is nullable, it must have a value here or the cast throws.
      bedsh.BedStatusTypeID = (short)bedEntity.BedStatusTypeID;
      bedsh.StartDate = DateTime.Now;
      bedsh.EndDate = null;
      bedsh.Comments = "Bed Created";
      bedsh.ToEF(bed, authentication);

      return bedsh;
    }

    /// <summary>
    /// Updates an existing history row in place, copying the dates and comments from the contract.
    /// A null row is returned as null, with nothing copied.
    /// </summary>
    public static HIFIS_BedStatusHistory ToEF(HIFIS_BedStatusHistory ef, BedStatusHistory bedsh, Authentication authentication)
    {
      if (ef != null)
      {
        ef.Comments = bedsh.Comments;
        ef.StartDate = bedsh.StartDate;
        ef.EndDate = bedsh.EndDate;

        ef.ToEF(bedsh, authentication);
      }

      return ef;

    }
    #endregion
    /// <summary>
    /// The new contract is both assigned to the out parameter and returned, so callers can use
    /// either form.
    /// </summary>
    internal static BedStatusHistory ToWCF(out BedStatusHistory contract, HIFIS_BedStatusHistory entity, Authentication authentication)
    {
      contract = new BedStatusHistory();
      contract.BedID = entity.BedID;
      contract.BedStatusHistoryID = entity.BedStatusHistoryID;
      contract.BedStatusTypeID = entity.BedStatusTypeID;
      // LanguagePicker chooses between NameE and NameF using the Authentication passed in; the
      // status type navigation must be loaded.
      contract.BedStatusTypeName = entity.HIFIS_BedStatusTypes.NameE.LanguagePicker(entity.HIFIS_BedStatusTypes.NameF, authentication);
      contract.StartDate = entity.StartDate;
      contract.Comments = entity.Comments;
      contract.EndDate = entity.EndDate;
      contract.ToWCF(entity);

      return contract;
    }

    public static BedCountHistory ToWCF(HIFIS_BedCountHistory ef)
    {
      var wcf = new BedCountHistory();

      // A null entity gives an empty BedCountHistory with default values instead of null, so
      // callers always receive an object.
      if (ef != null)
      {
        wcf.ID = ef.ID;
        wcf.OrganizationID = ef.OrganizationID;
        wcf.BedCount = ef.BedCount;
        wcf.Overflow = ef.Overflow;
        wcf.DateTimeModified = ef.ModifiedDateTime;
        wcf.ActiveYN = ef.ActiveYN;
      }

      return wcf;
    }
    /// <summary>
    /// A null list gives an empty list; each element maps through ToWCF(HIFIS_BedCountHistory), so
    /// a null element becomes a default-valued contract.
    /// </summary>
    public static List<BedCountHistory> ToWCF(List<HIFIS_BedCountHistory> ef)
    {
      var wcf = new List<BedCountHistory>();

      if (ef != null)
      {
        ef.ForEach(item => wcf.Add(ToWCF(item)));
      }

      return wcf;
    }

    public static HIFIS_BedCountHistory ToEF(BedCountHistory contract, Authentication authentication)
    {
      var ef = new HIFIS_BedCountHistory();

      if (contract != null)
      {
        ef.ID = contract.ID;
        ef.OrganizationID = contract.OrganizationID;
        ef.BedCount = contract.BedCount;
        ef.Overflow = contract.Overflow;
        ef.ModifiedDateTime = contract.DateTimeModified;
        ef.ActiveYN = contract.ActiveYN;
        // When the contract has no creator or updater, the ID of the authenticated user fills the
        // field. CreatedDate and LastUpdatedDate are always set to DateTime.Now, even when an
        // existing ID is copied.
        ef.CreatedBy = contract.CreatedBy.HasValue ? contract.CreatedBy : authentication.userID;
        ef.CreatedDate = DateTime.Now;
        ef.LastUpdatedBy = contract.LastUpdatedBy.HasValue ? contract.LastUpdatedBy : authentication.userID;
        ef.LastUpdatedDate = DateTime.Now;
      }
      contract.ToWCF(ef);
      return ef;
    }

    public static OrganizationsService ToWCF(HIFIS_ServiceTypes pEF, Authentication authentication)
    {
      var wcf = new OrganizationsService();
      wcf.ServiceID = pEF.ID;
      wcf.Name = pEF.NameE.LanguagePicker(pEF.NameF, authentication);
      return wcf;
    }

    /// <summary>
    /// Exchanges a SMALL WCF dataobject to a FULL Organization EF dataobject
    /// </summary>
    public static HIFIS_Organizations OrganizationToEF(OrganizationTombstone pWCF, HIFIS_Organizations pEF, Authentication authentication)
    {
      // Overwrites the scalar columns of the entity the caller passes in, so a tracked entity
      // picks up the changes, and returns that same instance.
      pEF.OrganizationID = pWCF.OrganizationID;
      pEF.Name = pWCF.Name;
      pEF.ParentOrganizationID = pWCF.ParentOrganizationID;
      pEF.ActiveYN = pWCF.Active;
      pEF.AllowConcurrentStaysYN = pWCF.AllowConcurrentStays;
      // Every organization saved through this path is marked as a point of service, whatever the
      // contract held.
      pEF.PointOfServiceYN = "Y";
      pEF.Comments = pWCF.Comments;
      pEF.TargetClienteleTypeID = pWCF.TargetClienteleTypeID;
      pEF.CutOffTime = pWCF.CutOffTime;
      pEF.ServiceProviderTypeID = pWCF.ServiceProviderTypeID;

      pEF.CanSeeMaleYN = YNBoolean(pWCF.CanSeeMale);
      pEF.CanSeeFemaleYN = YNBoolean(pWCF.CanSeeFemale);
      pEF.CanSeeYouthYN = YNBoolean(pWCF.CanSeeYouth);
      pEF.CanSeeChildrenYN = YNBoolean(pWCF.CanSeeChildren);
      pEF.PrivacyYN = YNBoolean(pWCF.Privacy);
      pEF.BedViewExpandedYN = YNBoolean(pWCF.BedDisplayExpanded);
      pEF.ChildhoodAge = pWCF.ChildhoodAge;
      pEF.YouthAge = pWCF.YouthAge;
      pEF.SeniorAge = pWCF.SeniorAge;
      pEF.FamilyHeadAgeMin = pWCF.FamilyHeadAgeMin;
      pEF.CustomTablesName = pWCF.CustomTableLabelName;

      // The row version the client received from OrganizationToWcf is put back so a concurrency
      // check can compare it.
      pEF.HifisRowVersion = pWCF.HifisRowVersion;
      pEF.LastUpdatedBy = pWCF.LastUpdatedBy;

      pEF.ToEF(pWCF, authentication);
      return pEF;
    }

    /// <summary>
    /// Converts from WCF <see cref="OrganizationTombstone"/> object to a digital contact list item.
    /// </summary>
    /// <param name="pWCF">The p WCF.</param>
    /// <param name="pType">Type of the p.</param>
    /// <param name="authentication">The authentication.</param>
    public static HIFIS_DigitalContacts ToEF(OrganizationTombstone pWCF, int pType, Authentication authentication)
    {
      HIFIS_DigitalContacts efDigitalContact = new HIFIS_DigitalContacts();

      // Type 11 copies Telephone1 and Extension, 7 Fax, 8 Email and 10 Web, each with the
      // organization ID. Any other value matches no case and leaves the contact with default
      // values before the ToEF extension runs.
      switch (pType)
      {
        case 11:
          {
            efDigitalContact.DigitalContactTypeID = (short)DigitalContactTypeEnum.Phone;
            efDigitalContact.DigitalContactValue = pWCF.Telephone1;
            efDigitalContact.DigitalContactExt = pWCF.Extension;
            efDigitalContact.OrganizationID = pWCF.OrganizationID;
            break;
          }
        case 7:
          {
            efDigitalContact.DigitalContactTypeID = (short)DigitalContactTypeEnum.Fax;
            efDigitalContact.DigitalContactValue = pWCF.Fax;
            efDigitalContact.OrganizationID = pWCF.OrganizationID;
            break;
          }
        case 8:
          {
            efDigitalContact.DigitalContactTypeID = (short)DigitalContactTypeEnum.Email;
            efDigitalContact.DigitalContactValue = pWCF.Email;
            efDigitalContact.OrganizationID = pWCF.OrganizationID;
            break;
          }
        case 10:
          {
            efDigitalContact.DigitalContactTypeID = (short)DigitalContactTypeEnum.Web;
            efDigitalContact.DigitalContactValue = pWCF.Web;
            efDigitalContact.OrganizationID = pWCF.OrganizationID;
            break;
          }
      }
      efDigitalContact.ToEF(pWCF, authentication);
      return efDigitalContact;
    }


    /// <summary>
    /// Builds the full mandatory-field contract, with field, view model and display name; the
    /// HIFIS_Mandatories navigation must be loaded.
    /// </summary>
    public static Mandatories WCF(HIFIS_Organizations_Mandatories EF, Authentication authentication)
    {
      Mandatories wcf = new Mandatories();

      wcf.OrganizationMandatoriesID = EF.OrganizationMandatoriesID;
      // Each flag is true only for "Y" or "y"; null, "N" or any other text gives false.
      wcf.MandatoryYN = EF.MandatoryYN == "Y" || EF.MandatoryYN == "y";
      wcf.DisabledYN = EF.DisabledYN == "Y" || EF.DisabledYN == "y";
      wcf.ForcedMandatoryYN = EF.ForcedMandatoryYN == "Y" || EF.ForcedMandatoryYN == "y";
      wcf.ForcedDisabledYN = EF.ForcedDisabledYN == "Y" || EF.ForcedDisabledYN == "y";
      wcf.IsForcedMandatoryYN = EF.IsForcedMandatoryYN == "Y" || EF.IsForcedMandatoryYN == "y";
      wcf.Field = EF.HIFIS_Mandatories.Field;
      wcf.ViewModel = EF.HIFIS_Mandatories.ViewModel;
      // Forced-by details are filled only when one of the two forced flags is exactly "Y"; then
      // ForcedByOrgID must have a value for the int cast, and HIFIS_Organizations1 must be loaded.
      if (EF.IsForcedMandatoryYN == "Y" || EF.IsForcedDisabledYN == "Y")
      {
        wcf.ForcedByOrgName = EF.HIFIS_Organizations1.Name;
        wcf.ForcedByOrgID = (int)EF.ForcedByOrgID;
      }

      wcf.IsForcedDisabledYN = EF.IsForcedDisabledYN == "Y" || EF.IsForcedDisabledYN == "y";
      wcf.FieldName = EF.HIFIS_Mandatories.FieldNameE.LanguagePicker(EF.HIFIS_Mandatories.FieldNameF, authentication);
      // When the field belongs to a subsection, the subsection name is appended in parentheses
      // with no space: a field "Date of Birth" in subsection "Intake" becomes "Date of
      // Birth(Intake)".
      if (EF.HIFIS_Mandatories.SubSectionTypeID != null)
      {
        wcf.FieldName += "(" + EF.HIFIS_Mandatories.HIFIS_MandatorySubSectionTypes.NameE.LanguagePicker(EF.HIFIS_Mandatories.HIFIS_MandatorySubSectionTypes.NameF, authentication) + ")";
      }
      wcf.ToWCF(EF);
      return wcf;
    }


    /// <summary>
    /// Lighter variant that adds OrganizationID and OrganizationName (from the OrgName extension)
    /// but leaves Field, ViewModel and FieldName unset and does not call the ToWCF extension.
    /// </summary>
    public static Mandatories WCF(HIFIS_Organizations_Mandatories Mandatory, OrganizationBasic child, Authentication authentication)
    {
      Mandatories wcf = new Mandatories();
      wcf.OrganizationMandatoriesID = Mandatory.OrganizationMandatoriesID;
      // The int cast requires OrganizationID to have a value, and the organization navigation must
      // be loaded for OrgName.
      wcf.OrganizationID = (int)Mandatory.OrganizationID;
      wcf.OrganizationName = Mandatory.HIFIS_Organizations.OrgName(authentication);
      wcf.MandatoryYN = Mandatory.MandatoryYN == "Y" || Mandatory.MandatoryYN == "y";
      wcf.DisabledYN = Mandatory.DisabledYN == "Y" || Mandatory.DisabledYN == "y";
      wcf.ForcedMandatoryYN = Mandatory.ForcedMandatoryYN == "Y" || Mandatory.ForcedMandatoryYN == "y";
      wcf.ForcedDisabledYN = Mandatory.ForcedDisabledYN == "Y" || Mandatory.ForcedDisabledYN == "y";
      wcf.IsForcedMandatoryYN = Mandatory.IsForcedMandatoryYN == "Y" || Mandatory.IsForcedMandatoryYN == "y";
      wcf.IsForcedDisabledYN = Mandatory.IsForcedDisabledYN == "Y" || Mandatory.IsForcedDisabledYN == "y";
      if (Mandatory.IsForcedMandatoryYN == "Y" || Mandatory.IsForcedDisabledYN == "Y")
      {
        wcf.ForcedByOrgName = Mandatory.HIFIS_Organizations1.Name;
        wcf.ForcedByOrgID = (int)Mandatory.ForcedByOrgID;
      }
      return wcf;

    }


    /// <summary>
    /// Maps a module section to its ID and a name chosen by LanguagePicker, then passes the entity
    /// to the ToWCF extension.
    /// </summary>
    public static Sections WCF(HIFIS_MandatoryModuleSection EF, Authentication authentication)
    {
      Sections wcf = new Sections();
      wcf.SectionTypeID = EF.SectionTypeID;
      wcf.SectionName = EF.HIFIS_MandatorySectionTypes.NameE.LanguagePicker(EF.HIFIS_MandatorySectionTypes.NameF, authentication);
      wcf.ToWCF(EF);
      return wcf;
    }

  }
}
