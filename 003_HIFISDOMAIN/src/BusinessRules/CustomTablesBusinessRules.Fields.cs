/*
 * Manages custom table fields, the dropdown choices attached to those fields, and the data values
 * stored against them, and also supplies lookup-table and location lists. Reads go through the
 * repositories and are turned into contract objects by CustomTablesMapper using the caller's
 * authentication. The insert and update methods first validate the contract object with
 * DataObjectValidator and then map it to an entity. Every write stages its change in a repository
 * and commits with UnitOfWork.SaveChanges. An exception is caught and formatted into the returned
 * WCFValidationResult, so callers must inspect the result rather than expect a throw. Dropdown
 * choices carry a Sequence that inserting, reordering and alphabetic sorting keep up to date.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.Mappers;

using System;
using System.Collections.Generic;
using System.Linq;

namespace HIFIS.DOMAIN.BusinessRules
{
    partial class CustomTablesBusinessRules : BaseBusinessRules
    {
        //-----------------------CUSTOM TABLE FIELDS-------------------------

        internal List<CustomTableField> GetCustomTableFieldList(int customTableID, Authentication authentication, bool includeInactive)
        {
            List<CustomTableField> lstWCF = new List<CustomTableField>();
            List<HIFIS_CustomFields> lstFields = new List<HIFIS_CustomFields>();
            // When includeInactive is true the second condition is always true, so inactive fields
            // are returned too; otherwise only rows with ActiveYN == "Y" are kept. Ordering by
            // Position gives callers the fields in display order.
            lstFields = drCustomFields.Get(cf => cf.CustomTableID == customTableID && (includeInactive?true:cf.ActiveYN == "Y")).OrderBy(cf => cf.Position).ToList();
            lstFields.ForEach(m => lstWCF.Add(CustomTablesMapper.ToWCF(m, authentication)));
            return lstWCF;
        }

        internal CustomTableField SelectCustomTableField(int CustomFieldID, Authentication authentication)
        {
            HIFIS_CustomFields retVal = drCustomFields.GetByID(CustomFieldID);
            return CustomTablesMapper.ToWCF(retVal, authentication);
        }

        internal WCFValidationResult InsertCustomTableField(CustomTableField wcf, Authentication authentication)
        {
            WCFValidationResult retVal = new WCFValidationResult();
            // When TryValidate returns false, nothing is mapped or saved, and retVal is returned
            // as TryValidate left it.
            if (DataObjectValidator.TryValidate(wcf, ref retVal))
            {
                HIFIS_CustomFields ef = CustomTablesMapper.ToEF(wcf, authentication);

                try
                {
                    drCustomFields.Add(ef);
                    UnitOfWork.SaveChanges();
                    // This is read after SaveChanges so the caller gets the ID of the new field.
                    // Of the insert methods here, only this one sets ObjectID.
                    retVal.ObjectID = ef.CustomFieldID;
                }
                catch (Exception e)
                {
                    // Failures from Add or SaveChanges become messages on retVal instead of
                    // propagating out of the method.
                    Helper.FormatErrorMessageValidationResults(ref retVal, e);
                }
            }
            return retVal;
        }

        internal WCFValidationResult UpdateCustomTableField(CustomTableField wcf, Authentication authentication)
        {
            WCFValidationResult retVal = new WCFValidationResult();
            if (DataObjectValidator.TryValidate(wcf, ref retVal))
            {
                // Unlike the dropdown update, this entity is built from the contract object alone
                // rather than from a stored row, so every mapped column takes its value from wcf.
                HIFIS_CustomFields ef = CustomTablesMapper.ToEF(wcf, authentication);

                try
                {
                    drCustomFields.Update(ef);
                    UnitOfWork.SaveChanges();
                }
                catch (Exception e)
                {
                    Helper.FormatErrorMessageValidationResults(ref retVal, e);
                }
            }
            return retVal;
        }

        internal WCFValidationResult DeleteCustomTableField(int CustomFieldID, Authentication authentication)
        {
            WCFValidationResult retVal = new WCFValidationResult();
            HIFIS_CustomFields ef = drCustomFields.GetByID(CustomFieldID);

            try
            {
                // Fields are removed outright, whereas dropdown choices are only deactivated.
                drCustomFields.Remove(ef);
                UnitOfWork.SaveChanges();
            }
            catch (Exception e)
            {
                Helper.FormatErrorMessageValidationResults(ref retVal, e);
            }
            return retVal;
        }

        internal List<ListItem> GetCTAllowedLookupTablesList(Authentication authentication)
        {
            List<ListItem> ltiRetVal = new List<ListItem>();

            // The first OrderBy is superseded by the culture-specific one below, which decides the
            // final order. Only the "en-CA" culture sorts by English names; any other culture
            // sorts by French names.
            var lookupTables = drLookupTables.Get(l => l.CustomTableAllowedYN == "Y").OrderBy(c => c.KeyNameE);
            if (authentication.CurrentCulture == "en-CA")
            {
                lookupTables = lookupTables.OrderBy(c => c.KeyNameE);
            }
            else
            {
                lookupTables = lookupTables.OrderBy(c => c.KeyNameF);
            }

            // The query is materialized before the projection. The label follows the same culture
            // rule as the sort, so the labels match the order the list is in.
            ltiRetVal = lookupTables.ToList().Select(l => new ListItem()
            {
                Label = authentication.CurrentCulture == "en-CA" ? l.KeyNameE : l.KeyNameF,
                Value = l.LookupTablesID
            }).ToList();

            return ltiRetVal;
        }

        internal List<ListItem> GetCTLocationList(Authentication authentication)
        {
            List<ListItem> ltiRetVal = new List<ListItem>();

            // Only active places are listed, with no ordering applied, and each one is labelled by
            // its Name.
            ltiRetVal = drPlaces.Get(p => p.ActiveYN == "Y").ToList().Select(p => new ListItem() { Label = p.Name, Value = p.PlaceID }).ToList();

            return ltiRetVal;
        }


        //-----------------------CUSTOM TABLE FIELDS DROPDOWNS-------------------------

        internal List<CustomTableFieldDropdown> GetCustomTableFieldDropdownList(int fieldID, Authentication authentication, bool includeInactive)
        {
            List<CustomTableFieldDropdown> lstWCF = new List<CustomTableFieldDropdown>();
            List<HIFIS_CustomLookUps> lstDropdowns = new List<HIFIS_CustomLookUps>();
            // This uses the same inactive filter as the field list, but the choices are ordered by
            // Sequence.
            lstDropdowns = drCustomLookUps.Get(l => l.CustomFieldID == fieldID && (includeInactive ? true : l.ActiveYN == "Y")).OrderBy(l => l.Sequence).ToList();
            lstDropdowns.ForEach(m => lstWCF.Add(CustomTablesMapper.ToWCF(m, authentication)));
            return lstWCF;
        }

        internal CustomTableFieldDropdown SelectCustomTableFieldDropdown(int CustomLookUpID, Authentication authentication)
        {
            HIFIS_CustomLookUps retVal = drCustomLookUps.GetByID(CustomLookUpID);
            return CustomTablesMapper.ToWCF(retVal, authentication);
        }

        internal WCFValidationResult InsertCustomTableFieldDropdown(CustomTableFieldDropdown wcf, Authentication authentication)
        {
            WCFValidationResult retVal = new WCFValidationResult();
            if (DataObjectValidator.TryValidate(wcf, ref retVal))
            {
                HIFIS_CustomLookUps ef = CustomTablesMapper.ToEF(wcf, authentication);
                // The new choice goes after the highest Sequence already stored for the field.
                // Inactive choices count too, because no ActiveYN filter is applied. For example,
                // existing sequences 1, 2 and 5 give 6, and a field with no choices gives 1.
                var lastDropdown = drCustomLookUps.Get(c => c.CustomFieldID == wcf.CustomTableFieldID).OrderByDescending(c => c.Sequence).FirstOrDefault();
                if(lastDropdown != null)
                {
                    // The cast is needed because adding to a short produces an int.
                    ef.Sequence = (short)(lastDropdown.Sequence + 1);
                }
                else
                {
                    ef.Sequence = 1;
                }

                try
                {
                    drCustomLookUps.Add(ef);
                    UnitOfWork.SaveChanges();
                }
                catch (Exception e)
                {
                    Helper.FormatErrorMessageValidationResults(ref retVal, e);
                }
            }
            return retVal;
        }

        internal WCFValidationResult UpdateCustomTableFieldDropdown(CustomTableFieldDropdown wcf, Authentication authentication)
        {
            WCFValidationResult retVal = new WCFValidationResult();
            if (DataObjectValidator.TryValidate(wcf, ref retVal))
            {
                // The stored row is loaded and handed to the mapper together with wcf, so the
                // update is applied onto the existing entity.
                HIFIS_CustomLookUps ef = CustomTablesMapper.ToEF(drCustomLookUps.GetByID(wcf.CustomTableFieldDropdownID), wcf, authentication);

                try
                {
                    drCustomLookUps.Update(ef);
                    UnitOfWork.SaveChanges();
                }
                catch (Exception e)
                {
                    Helper.FormatErrorMessageValidationResults(ref retVal, e);
                }
            }
            return retVal;
        }

        internal WCFValidationResult DeleteCustomTableFieldDropdown(int CustomLookUpID, Authentication authentication)
        {
            WCFValidationResult retVal = new WCFValidationResult();
            HIFIS_CustomLookUps ef = drCustomLookUps.GetByID(CustomLookUpID);

            try
            {
                // A dropdown choice is soft-deleted by setting ActiveYN to "N". The row and its
                // Sequence remain, and lists requested without includeInactive no longer show it.
                ef.ActiveYN = "N";
                drCustomLookUps.Update(ef);
                UnitOfWork.SaveChanges();
            }
            catch (Exception e)
            {
                Helper.FormatErrorMessageValidationResults(ref retVal, e);
            }
            return retVal;
        }

        public WCFValidationResult UpdateDropdownSequence(List<CustomTableFieldDropdown> wcf, Authentication authentication)
        {
            WCFValidationResult retVal = new WCFValidationResult();
            try
            {
                // Only the entities whose IDs appear in the submitted list are loaded and changed.
                List<short> ddIDs = wcf.Select(w => w.CustomTableFieldDropdownID).ToList();
                List<HIFIS_CustomLookUps> efs = drCustomLookUps.Get().Where(ups => ddIDs.Contains(ups.ID)).ToList();

                foreach (var ef in efs)
                {
                    // Each loaded entity takes the Sequence from the contract object with the same
                    // ID. The values are stored exactly as the caller sent them, with no check for
                    // gaps or duplicates.
                    var matchingDropdown = wcf.FirstOrDefault(dropdown => dropdown.CustomTableFieldDropdownID == ef.ID);
                    if(matchingDropdown != null)
                        ef.Sequence = matchingDropdown.Sequence;
                    drCustomLookUps.Update(ef);
                }

                // A single SaveChanges commits every reordered choice together.
                UnitOfWork.SaveChanges();
            }
            catch (Exception e)
            {
                Helper.FormatErrorMessageValidationResults(ref retVal, e);
            }
            return retVal;
        }

        public WCFValidationResult AlphaSortDropdowns(int fieldID, Authentication authentication)
        {
            WCFValidationResult retVal = new WCFValidationResult();
            try
            {
                // All choices for the field are loaded, including inactive ones, so they are
                // renumbered as well.
                var dropdowns = drCustomLookUps.Get(c => c.CustomFieldID == fieldID).ToList();
                
                // The sort key is the English name for "en-CA" and the French name for any other
                // culture.
                dropdowns = dropdowns.OrderBy(c => authentication.CurrentCulture == "en-CA" ? c.NameE : c.NameF).ToList();

                // The sorted choices are renumbered from 1 upward. For example, names Cat, Apple
                // and Bee become Apple 1, Bee 2 and Cat 3, overwriting any earlier sequence
                // values.
                for (short i = 0; i < dropdowns.Count; i++)
                {
                    dropdowns[i].Sequence = (short)(i + 1);
                    drCustomLookUps.Update(dropdowns[i]);
                }

                // All the renumbered choices are committed in one SaveChanges.
                UnitOfWork.SaveChanges();
            }
            catch (Exception e)
            {
                Helper.FormatErrorMessageValidationResults(ref retVal, e);
            }
            return retVal;
        }


        //-----------------------CUSTOM TABLE FIELDS DATA-------------------------

        internal List<CustomTableFieldData> GetCustomTableFieldDataList(Authentication authentication)
        {
            List<CustomTableFieldData> lstWCF = new List<CustomTableFieldData>();
            List<HIFIS_CustomData> lstFields = new List<HIFIS_CustomData>();
            // Every custom data row is loaded, with no filter by table, field or record.
            lstFields = drCustomData.Get().ToList();
            lstFields.ForEach(m => lstWCF.Add(CustomTablesMapper.ToWCF(m, authentication)));
            return lstWCF;
        }

        internal CustomTableFieldData SelectCustomTableFieldData(int CustomDataID, Authentication authentication)
        {
            HIFIS_CustomData retVal = drCustomData.GetByID(CustomDataID);
            return CustomTablesMapper.ToWCF(retVal, authentication);
        }

        internal WCFValidationResult InsertCustomTableFieldData(CustomTableFieldData wcf, Authentication authentication)
        {
            WCFValidationResult retVal = new WCFValidationResult();
            if (DataObjectValidator.TryValidate(wcf, ref retVal))
            {
                HIFIS_CustomData ef = CustomTablesMapper.ToEF(wcf, authentication);

                try
                {
                    drCustomData.Add(ef);
                    UnitOfWork.SaveChanges();
                }
                catch (Exception e)
                {
                    Helper.FormatErrorMessageValidationResults(ref retVal, e);
                }
            }
            return retVal;
        }

        internal WCFValidationResult UpdateCustomTableFieldData(CustomTableFieldData wcf, Authentication authentication)
        {
            WCFValidationResult retVal = new WCFValidationResult();
            if (DataObjectValidator.TryValidate(wcf, ref retVal))
            {
                // As with the field update, the entity comes from wcf alone and is not merged onto
                // a stored row.
                HIFIS_CustomData ef = CustomTablesMapper.ToEF(wcf, authentication);

                try
                {
                    drCustomData.Update(ef);
                    UnitOfWork.SaveChanges();
                }
                catch (Exception e)
                {
                    Helper.FormatErrorMessageValidationResults(ref retVal, e);
                }
            }
            return retVal;
        }

        internal WCFValidationResult DeleteCustomTableFieldData(int CustomDataID, Authentication authentication)
        {
            WCFValidationResult retVal = new WCFValidationResult();
            HIFIS_CustomData ef = drCustomData.GetByID(CustomDataID);

            try
            {
                // Data values are removed outright rather than deactivated.
                drCustomData.Remove(ef);
                UnitOfWork.SaveChanges();
            }
            catch (Exception e)
            {
                Helper.FormatErrorMessageValidationResults(ref retVal, e);
            }
            return retVal;
        }

        internal CustomTableRecord SelectCustomTableRecord(int customTableLinkID, Authentication authentication, bool includeInactiveFields)
        {
            // The link row is loaded by its ID, and the mapper builds the whole record from it.
            // includeInactiveFields is passed through to the mapper.
            return CustomTablesMapper.ToWCF(drCustomLinks.GetByID(customTableLinkID), authentication, includeInactiveFields);
        }


    }
}
