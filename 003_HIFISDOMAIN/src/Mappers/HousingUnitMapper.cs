/*
 * Converts housing records in both directions between the Entity Framework entities used for
 * storage and the WCF data contracts sent to clients, together with a house's status history,
 * attributes, landlord, photos, maintenance work and housing subsidies. Read methods start from an
 * HIFIS_Houses row and walk its navigation properties, calling the smaller ToWCF overloads for
 * each child row, so the related rows must be reachable when they run. Write methods build or fill
 * entities from a contract and take the cluster from the caller's Authentication rather than from
 * the contract. Most conversions end by handing the pair of objects to BaseTableMapper. Lookup
 * names are chosen through BaseTableMapper.LanguagePicker with the same Authentication.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;

namespace HIFIS.DOMAIN.Mappers
{
    /// <summary>
    /// Has no fields: every member is static and works only on its arguments, so the methods can be
    /// called in any order.
    /// </summary>
    public static class HousingUnitMapper
    {
        /// <summary>
        /// Full read-side mapping of a house. The house type, status, attribute and photo
        /// collections are dereferenced without null checks. Landlord, address and the maintenance
        /// collection may be null and then map to null. With onlyNotCompleteMaintenance set, only
        /// maintenance rows whose CompletedYN is exactly "N" are kept, and rows holding any other
        /// value, including null or lowercase, are dropped.
        /// </summary>
        public static HousingUnit ToWCF(HIFIS_Houses ef, Authentication authentication, bool onlyNotCompleteMaintenance = false)
        {
            // Each YN flag becomes true only for "Y" or "y"; null or any other text gives false.
            // IsOccupied is true only for occupancy status type IDs 3 and 4. CurrentStatus is the
            // status row with the latest StatusDate. OrderByDescending is stable, so among rows
            // sharing that date the first in collection order wins, and an empty history yields
            // null through the status overload.
            var wcf = new HousingUnit
            {
                HouseID = ef.HouseID,
                HousingTypeID = ef.HouseTypeID,
                HousingTypeName = BaseTableMapper.LanguagePicker(ef.HIFIS_HouseTypes.NameE, ef.HIFIS_HouseTypes.NameF, authentication),
                YearOfBuilt = ef.YearOfBuilt,
                NoOfBedrooms = ef.NoOfBedrooms,
                NoOfFloors = ef.NoOfFloors,
                Floor = ef.Floor,
                AreaSqFt = ef.AreaSqFt,
                Rent = ef.Rent,
                OrgID = ef.OrganizationID,
                IsInPlacementInventory = ef.PlacementInventoryYN == "Y" || ef.PlacementInventoryYN == "y" ? true : false,
                IsShareable = ef.ShareableYN == "Y" || ef.ShareableYN == "y" ? true : false,
                IsActive = ef.ActiveYN == "Y" || ef.ActiveYN == "y" ? true : false,
                IsOccupied = ef.OccupancyStatusTypeID == 3 || ef.OccupancyStatusTypeID == 4,
                Comments = ef.Comments,
                // apply landlord only if there is one
                LandlordPersonID = ef.LandlordPersonID,
                Landlord = ef.HIFIS_People == null ? null : ToWCF(ef.HIFIS_People, authentication),
                CurrentStatus = ToWCF(ef.HIFIS_Houses_HouseStatus.OrderByDescending(s => s.StatusDate).FirstOrDefault(), authentication),
                Attributes = ef.HIFIS_House_HouseAttributes.Select(a => a.HouseAttributeTypeID).ToList(),
                AddressID = ef.AddressID,
                Address = ef.HIFIS_Addresses == null ? null : AddressMapper.ToWCF(ef.HIFIS_Addresses, authentication),
                Photos = ef.HIFIS_HousePhotos.Select(a => ToWCF(a, authentication)).ToList(),

                OccupancyStatus = ef.OccupancyStatusTypeID,
                DateOfOccupancy = ef.DateOfOccupancy,
                OccupancyComment = ef.OccupancyComment
            };
            if (!onlyNotCompleteMaintenance)
            {
                wcf.MaintenanceWorks = ef.HIFIS_HouseMaintenance == null ? null : ef.HIFIS_HouseMaintenance.Select(a => ToWCF(a, authentication)).ToList();
            }
            else
            {
                wcf.MaintenanceWorks = ef.HIFIS_HouseMaintenance == null ? null : ef.HIFIS_HouseMaintenance.Where(hm => hm.CompletedYN == "N").Select(a => ToWCF(a, authentication)).ToList();
            }
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        /// <summary>
        /// Lighter read mapping that fills only the ID, type, rent, landlord, latest status,
        /// attribute IDs and address. Flags, photos, maintenance, occupancy and size fields keep
        /// their contract defaults, so a caller cannot tell an inactive house from an active one
        /// through this result.
        /// </summary>
        public static HousingUnit ToWCF_Mini(HIFIS_Houses ef, Authentication authentication, bool onlyNotCompleteMaintenance = false)
        {
            var wcf = new HousingUnit
            {
                HouseID = ef.HouseID,
                HousingTypeName = BaseTableMapper.LanguagePicker(ef.HIFIS_HouseTypes.NameE, ef.HIFIS_HouseTypes.NameF, authentication),
                HousingTypeID = ef.HouseTypeID,
                Rent = ef.Rent,

                Landlord = ef.HIFIS_People == null ? null : ToWCF(ef.HIFIS_People, authentication),
                CurrentStatus = ToWCF(ef.HIFIS_Houses_HouseStatus.OrderByDescending(s => s.StatusDate).FirstOrDefault(), authentication),
                Attributes = ef.HIFIS_House_HouseAttributes.Select(a => a.HouseAttributeTypeID).ToList(),
                Address = ef.HIFIS_Addresses == null ? null : AddressMapper.ToWCF(ef.HIFIS_Addresses, authentication)
            };

            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        /// <summary>
        /// Another reduced mapping. It adds occupancy status, floor, bedrooms, shareability and
        /// organization, but no landlord, and it does not call BaseTableMapper. IsShareable here is
        /// set only by an uppercase "Y".
        /// </summary>
        public static HousingUnit ToWCF_Pinfo(HIFIS_Houses ef, Authentication authentication)
        {
            var wcf = new HousingUnit
            {
                HouseID = ef.HouseID,
                HousingTypeName = BaseTableMapper.LanguagePicker(ef.HIFIS_HouseTypes.NameE, ef.HIFIS_HouseTypes.NameF, authentication),
                Rent = ef.Rent,

                CurrentStatus = ToWCF(ef.HIFIS_Houses_HouseStatus.OrderByDescending(s => s.StatusDate).FirstOrDefault(), authentication),
                Attributes = ef.HIFIS_House_HouseAttributes.Select(a => a.HouseAttributeTypeID).ToList(),
                Address = ef.HIFIS_Addresses == null ? null : AddressMapper.ToWCF(ef.HIFIS_Addresses, authentication),
                OccupancyStatus = ef.OccupancyStatusTypeID,
                Floor = ef.Floor,
                NoOfBedrooms = ef.NoOfBedrooms,
                IsShareable = ef.ShareableYN == "Y" ? true : false,
                OrgID = ef.OrganizationID
            };

            return wcf;
        }

        /// <summary>
        /// Builds the contract into the out parameter and also returns it, so the caller gets the
        /// same object both ways. It fills identity, flags, landlord, address and latest status,
        /// but no size, rent, occupancy, attribute, photo or maintenance fields.
        /// </summary>
        public static HousingUnit ToWCF(out HousingUnit wcf, HIFIS_Houses ef, Authentication authentication)
        {
             wcf = new HousingUnit
            {
                HouseID = ef.HouseID,
                HousingTypeID = ef.HouseTypeID,
                OrgID = ef.OrganizationID,
                IsInPlacementInventory = ef.PlacementInventoryYN == "Y" || ef.PlacementInventoryYN == "y" ? true : false,
                IsShareable = ef.ShareableYN == "Y" || ef.ShareableYN == "y" ? true : false,
                IsActive = ef.ActiveYN == "Y" || ef.ActiveYN == "y" ? true : false,
                LandlordPersonID = ef.LandlordPersonID,
                Landlord = ef.HIFIS_People == null ? null : ToWCF(ef.HIFIS_People, authentication),
                Address = ef.HIFIS_Addresses == null ? null : AddressMapper.ToWCF(ef.HIFIS_Addresses, authentication),
                CurrentStatus = ToWCF(ef.HIFIS_Houses_HouseStatus.OrderByDescending(s => s.StatusDate).FirstOrDefault(), authentication),
            };

            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        /// <summary>
        /// Produces a list entry whose Value is the house ID and whose Label joins the address
        /// parts with ", ", skipping parts that are null. A house with no address gets a null
        /// Label.
        /// </summary>
        public static ListItem ToListItem(HIFIS_Houses ef, Authentication authentication)
        {
            if (ef.HIFIS_Addresses == null) return new ListItem { Value = ef.HouseID, Label = null };
            // Starting from null works because C# concatenation treats null as an empty string, so
            // the building prefix simply disappears when it is absent.
            string addressline = ef.HIFIS_Addresses.Building == null ? null : ef.HIFIS_Addresses.Building + ", ";
            addressline += ef.HIFIS_Addresses.AddressLn1;
            addressline += ef.HIFIS_Addresses.AddressLn2 == null ? null : ", " + ef.HIFIS_Addresses.AddressLn2;
            // The postal code depends on CountryID: PostalCode is used when it is 1, otherwise
            // InternationalPostalCode. Example: Building "A", AddressLn1 "L1", AddressLn2 null,
            // CountryID 2 and InternationalPostalCode "P" give "A, L1, P".
            addressline += ef.HIFIS_Addresses.CountryID == 1 ? ef.HIFIS_Addresses.PostalCode == null ? null : ", " + ef.HIFIS_Addresses.PostalCode : ef.HIFIS_Addresses.InternationalPostalCode == null ? null : ", " + ef.HIFIS_Addresses.InternationalPostalCode;

            var wcf = new ListItem
            {
                Value = ef.HouseID,
                Label = addressline
            };
            return wcf;
        }

        /// <summary>
        /// Updates an existing entity in place, overwriting its scalar columns from the contract,
        /// and returns that same instance. Attributes, status history, photos and maintenance are
        /// not touched, so those must be written through their own overloads.
        /// </summary>
        public static HIFIS_Houses ToEF(HousingUnit wcf, ref HIFIS_Houses ef, Authentication authentication)
        {
            ef.HouseID = wcf.HouseID;
            ef.OrganizationID = wcf.OrgID;
            // ClusterID comes from the signed-in user's Authentication, not from the contract.
            ef.ClusterID = authentication.CurrentClusterID;
            ef.HouseTypeID = wcf.HousingTypeID;
            ef.YearOfBuilt = wcf.YearOfBuilt;
            ef.NoOfBedrooms = wcf.NoOfBedrooms;
            ef.NoOfFloors = wcf.NoOfFloors;
            ef.Floor = wcf.Floor;
            ef.AreaSqFt = wcf.AreaSqFt;
            ef.Rent = wcf.Rent;
            // Booleans are written as uppercase "Y" or "N", which every read method in this class
            // accepts.
            ef.PlacementInventoryYN = wcf.IsInPlacementInventory ? "Y" : "N";
            ef.ShareableYN = wcf.IsShareable ? "Y" : "N";
            ef.ActiveYN = wcf.IsActive ? "Y" : "N";
            ef.Comments = wcf.Comments;

            ef.LandlordPersonID = wcf.LandlordPersonID;
            ef.OccupancyComment = wcf.OccupancyComment;
            ef.OccupancyStatusTypeID = wcf.OccupancyStatus;
            ef.DateOfOccupancy = wcf.DateOfOccupancy;
            ef.AddressID = wcf.AddressID;

            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }


        /// <summary>
        /// Creates a new entity from the contract. Each attribute ID becomes a join row through the
        /// attribute overload, and a null Attributes list leaves that collection null.
        /// CurrentStatus must be non-null, because its date and type are read into a new status
        /// row.
        /// </summary>
        public static HIFIS_Houses ToEF(HousingUnit wcf, Authentication authentication)
        {
            var ef = new HIFIS_Houses
            {
                HouseID = wcf.HouseID,
                OrganizationID = wcf.OrgID,
                ClusterID = authentication.CurrentClusterID,
                HouseTypeID = wcf.HousingTypeID,
                YearOfBuilt = wcf.YearOfBuilt,
                NoOfBedrooms = wcf.NoOfBedrooms,
                NoOfFloors = wcf.NoOfFloors,
                Floor = wcf.Floor,
                AreaSqFt = wcf.AreaSqFt,
                Rent = wcf.Rent,
                PlacementInventoryYN = wcf.IsInPlacementInventory ? "Y" : "N",
                ShareableYN = wcf.IsShareable ? "Y" : "N",
                ActiveYN = wcf.IsActive ? "Y" : "N",
                Comments = wcf.Comments,

                LandlordPersonID = wcf.LandlordPersonID,
                OccupancyComment = wcf.OccupancyComment,
                OccupancyStatusTypeID = wcf.OccupancyStatus,
                DateOfOccupancy = wcf.DateOfOccupancy,
                AddressID = wcf.AddressID,
                HIFIS_House_HouseAttributes = wcf.Attributes == null ? null : wcf.Attributes.Select(a => ToEF(wcf, a, authentication)).ToList(),
            };

            // The current status is added as a history row. Reads later pick the newest row by
            // StatusDate, so the date supplied decides whether this row is seen as current.
            var status = new HIFIS_Houses_HouseStatus();
            status.HouseID = wcf.HouseID;
            status.StatusDate = wcf.CurrentStatus.StatusDate;
            status.HouseStatusTypeID = wcf.CurrentStatus.HousingStatusTypeID;
            ef.HIFIS_Houses_HouseStatus.Add(status);
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }

        /// <summary>
        /// Maps one status history row. It returns null for null input, which is how a house with
        /// no status rows ends up with a null CurrentStatus. The status type lookup must be
        /// reachable for its names.
        /// </summary>
        public static HousingUnitStatus ToWCF(HIFIS_Houses_HouseStatus ef, Authentication authentication)
        {
            if (ef == null) return null;
            var wcf = new HousingUnitStatus
            {
                HousingStatusTypeID = ef.HouseStatusTypeID,
                StatusDate = ef.StatusDate,
                HousingStatusName = BaseTableMapper.LanguagePicker(ef.HIFIS_HouseStatusTypes.NameE, ef.HIFIS_HouseStatusTypes.NameF, authentication)
            };
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        /// <summary>
        /// Builds a standalone status history row from the contract's HouseID and CurrentStatus.
        /// CurrentStatus must be non-null.
        /// </summary>
        public static void ToEF(out HIFIS_Houses_HouseStatus ef, HousingUnit wcf, Authentication authentication)
        {
            ef = new HIFIS_Houses_HouseStatus
            {
                HouseID = wcf.HouseID,
                StatusDate = wcf.CurrentStatus.StatusDate,
                HouseStatusTypeID = wcf.CurrentStatus.HousingStatusTypeID
            };
            BaseTableMapper.ToEF(ef, wcf, authentication);
        }

        /// <summary>
        /// Creates one attribute join row for the house. The int type ID is cast to short for the
        /// entity field.
        /// </summary>
        public static HIFIS_House_HouseAttributes ToEF(HousingUnit wcf, int houseAttributeTypeID, Authentication authentication)
        {
            var ef = new HIFIS_House_HouseAttributes
            {
                HouseID = wcf.HouseID,
                HouseAttributeTypeID = (short)houseAttributeTypeID
            };

            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }

        /// <summary>
        /// Maps a person as a landlord. HousingUnitCount counts only linked houses whose
        /// PlacementInventoryYN equals "Y" under case-sensitive comparison. The contact collection
        /// is passed to SharedMapper unchanged.
        /// </summary>
        public static Landlord ToWCF(HIFIS_People ef, Authentication authentication)
        {
            var wcf = new Landlord
            {
                ContactInfo = SharedMapper.ToWCF(ef.HIFIS_DigitalContacts, authentication),
                FirstName = ef.FirstName,
                GenderTypeID = ef.GenderTypeID,
                LastName = ef.LastName,
                PersonID = ef.PersonID,
                HousingUnitCount = ef.HIFIS_Houses.Where(h => h.PlacementInventoryYN.Equals("Y")).Count()
            };
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        /// <summary>
        /// Creates a new person entity for a landlord. It is always active and is given one role
        /// row.
        /// </summary>
        public static HIFIS_People ToEF(Landlord wcf, Authentication authentication)
        {
            var ef = new HIFIS_People()
            {
                PersonID = wcf.PersonID,
                FirstName = wcf.FirstName,
                LastName = wcf.LastName,
                GenderTypeID = wcf.GenderTypeID,
                // HousingUnitCount is set on read and not persisted
                ActiveYN = "Y", // We need to set this since it can't be nullable
                HIFIS_DigitalContacts = SharedMapper.ToEF(wcf.ContactInfo, authentication)
            };
            // The role row has type ID 3 and starts at the local current time. No PersonID is set
            // on it here, so it is linked only by being added to the person's role collection.
            var peoplerole = new HIFIS_People_PeopleRoles()
            {
                PeopleRoleTypeID = 3,
                DateStart = DateTime.Now
            };
            ef.HIFIS_People_PeopleRoles.Add(peoplerole);
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }

        /// <summary>
        /// Copies photo metadata but not PhotoImage, so photos returned inside a HousingUnit carry
        /// no image bytes. PhotoDate is cast from a nullable value, so a row without a date throws
        /// InvalidOperationException. This overload does not call BaseTableMapper.
        /// </summary>
        public static HousingPhoto ToWCF(HIFIS_HousePhotos ef, Authentication authentication)
        {
            var wcf = new HousingPhoto()
            {
                Comments = ef.Comments,
                FileName = ef.FileName,
                PhotoDate = (DateTime)ef.PhotoDate,
                MimeType = ef.MIMEType,
                HouseID = ef.HouseID,
                HousePhotoID = ef.HousePhotoID
            };
            return wcf;
        }

        /// <summary>
        /// Builds one photo entity per contract photo, including the image bytes. HouseID comes
        /// from each photo, not from the house. Photos must be non-null, and an empty list yields
        /// an empty list. The whole list, not each item, is passed to BaseTableMapper together with
        /// the house contract.
        /// </summary>
        public static void ToEF(out List<HIFIS_HousePhotos> ef, HousingUnit wcf, Authentication authentication)
        {
            ef = new List<HIFIS_HousePhotos>();
            foreach (var photo in wcf.Photos)
            {
                var housePhoto = new HIFIS_HousePhotos
                {
                    HouseID = photo.HouseID,
                    HousePhotoID = photo.HousePhotoID,
                    PhotoDate = photo.PhotoDate,
                    PhotoImage = photo.PhotoImage,
                    Comments = photo.Comments,
                    FileName = photo.FileName,
                    MIMEType = photo.MimeType
                };
                ef.Add(housePhoto);
            }
            BaseTableMapper.ToEF(ef, wcf, authentication);
        }

        /// <summary>
        /// Single-photo form of the list overload above. Here the photo contract itself, not a
        /// house, is passed to BaseTableMapper.
        /// </summary>
        public static void ToEF(out HIFIS_HousePhotos ef, HousingPhoto wcf, Authentication authentication)
        {
            ef = new HIFIS_HousePhotos
            {
                HouseID = wcf.HouseID,
                HousePhotoID = wcf.HousePhotoID,
                PhotoDate = wcf.PhotoDate,
                PhotoImage = wcf.PhotoImage,
                Comments = wcf.Comments,
                MIMEType = wcf.MimeType,
                FileName = wcf.FileName
            };
            BaseTableMapper.ToEF(ef, wcf, authentication);
        }

        /// <summary>
        /// Maps a maintenance row. ContractorName is the linked person's "LastName, FirstName", or
        /// null when no person is linked. CompletedYN is true only for an uppercase "Y". The
        /// maintenance type lookup must be reachable for its names.
        /// </summary>
        public static HousingMaintenance ToWCF(HIFIS_HouseMaintenance ef, Authentication authentication)
        {
            HousingMaintenance housingMaintenance = new HousingMaintenance
            {

                HouseMaintenanceID = ef.HouseMaintenanceID,
                HouseID = ef.HouseID,
                MaintenanceTypeID = ef.MaintenanceTypeID,
                MaintenanceType = BaseTableMapper.LanguagePicker(ef.HIFIS_MaintenanceTypes.NameE, ef.HIFIS_MaintenanceTypes.NameF, authentication),
                PersonID = ef.PersonID,
                ContractorName = ef.HIFIS_People == null ? null : ef.HIFIS_People.LastName + ", " + ef.HIFIS_People.FirstName,
                ScheduledCost = ef.ScheduledCost,
                ScheduledEndDate = ef.ScheduledEndDate,
                ScheduledStartDate = ef.ScheduledStartDate,
                Description = ef.Description,
                ContractingCompany = ef.ContractingCompany,
                Comments = ef.Comments,
                ActualStartDate = ef.ActualStartDate,
                ActualEndDate = ef.ActualEndDate,
                ActualCost = ef.ActualCost,
                CompletedYN = ef.CompletedYN == "Y" ? true : false,
            };
            BaseTableMapper.ToWCF(housingMaintenance, ef);
            return housingMaintenance;
        }

        /// <summary>
        /// Reverse of the read mapping. The display-only MaintenanceType and ContractorName are not
        /// stored, and CompletedYN is written as "Y" or "N".
        /// </summary>
        public static HIFIS_HouseMaintenance ToEF(HousingMaintenance wcf, Authentication authentication)
        {
            var ef = new HIFIS_HouseMaintenance()
            {
                HouseMaintenanceID = wcf.HouseMaintenanceID,
                HouseID = wcf.HouseID,
                MaintenanceTypeID = wcf.MaintenanceTypeID,
                PersonID = wcf.PersonID,
                ScheduledCost = wcf.ScheduledCost,
                ScheduledEndDate = wcf.ScheduledEndDate,
                ScheduledStartDate = wcf.ScheduledStartDate,
                Description = wcf.Description,
                ContractingCompany = wcf.ContractingCompany,
                Comments = wcf.Comments,
                ActualStartDate = wcf.ActualStartDate,
                ActualEndDate = wcf.ActualEndDate,
                ActualCost = wcf.ActualCost,
                CompletedYN = wcf.CompletedYN ? "Y" : "N",
            };
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }


        /// <summary>
        /// Keeps a subsidy only if its provider organization has PrivacyYN "N" or is the caller's
        /// current organization, then maps each one kept. Example: with two subsidies from private
        /// organization 5 and one from a public organization, a caller in organization 5 gets three
        /// and a caller in any other organization gets one. The organization navigation must be
        /// reachable for every row.
        /// </summary>
        public static List<HousingSubsidy> ToWCF(ICollection<HIFIS_HousingSubsidy> efs, Authentication authentication)
        {
            return efs.Where(e => e.HIFIS_Organizations.PrivacyYN == "N" || e.HIFIS_Organizations.OrganizationID == authentication.CurrentOrgID)
                .Select(ef => ToWCF(ef, authentication)).ToList();
        }

        /// <summary>
        /// ClientID is read through the linked client-house row, which must be present. ProgramName
        /// and ReasonForServiceTypeID become null when their links are absent. The provider name
        /// goes through BaseTableMapper.OrgName with the caller's Authentication.
        /// </summary>
        public static HousingSubsidy ToWCF(HIFIS_HousingSubsidy ef, Authentication authentication)
        {
            var wcf = new HousingSubsidy
            {
                Amount = ef.Amount,
                ClientHouseID = ef.ClientHouseID,
                ClientID = ef.HIFIS_Clients_Houses.ClientID,
                ServiceID = ef.ServiceID,
                DateEnd = ef.DateEnd,
                DateStart = ef.DateStart,
                HousingSubsidyID = ef.HousingSubsidyID,
                ProgramID = ef.ProgramID,
                ProgramName = ef.HIFIS_Program_ServiceProviders == null ? null : ef.HIFIS_Program_ServiceProviders.HIFIS_Programs.Name,
                ServiceProviderID = ef.ServiceProviderID,
                ServiceProviderName = (BaseTableMapper.OrgName(ef.HIFIS_Organizations, authentication)),
                PaymentDate = ef.PaymentDate,
                PayFrequencyType = ef.PayFrequencyType,
                Comment = ef.Comment,
                ReasonForServiceTypeID = ef.HIFIS_Services == null ? null : ef.HIFIS_Services.ReasonForServiceTypeID
            };
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        /// <summary>
        /// Writes only stored subsidy columns. ClientID, ProgramName, ServiceProviderName and
        /// ReasonForServiceTypeID are derived on read and are not set here.
        /// </summary>
        public static HIFIS_HousingSubsidy ToEF(HousingSubsidy wcf, Authentication authentication)
        {
            var ef = new HIFIS_HousingSubsidy
            {
                Amount = wcf.Amount,
                ClientHouseID = wcf.ClientHouseID,
                DateEnd = wcf.DateEnd,
                DateStart = wcf.DateStart,
                HousingSubsidyID = wcf.HousingSubsidyID,
                ProgramID = wcf.ProgramID,
                ServiceProviderID = wcf.ServiceProviderID,
                PaymentDate = wcf.PaymentDate,
                PayFrequencyType = wcf.PayFrequencyType,
                Comment = wcf.Comment
            };
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }
    }
}
