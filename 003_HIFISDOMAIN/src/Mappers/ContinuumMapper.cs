/*
 * Maps continuums and their categories between entity and contract form. Both ToEF overloads write
 * into an entity passed in by the caller and return it. Continuum ToWCF maps each category through
 * the category overload, so every returned continuum carries its categories with housing-type
 * names in the caller's language.
 */
using System;
using System.Collections.Generic;
using WCFContracts = HIFIS.CONTRACTS.WCFContracts.DataContracts;

namespace HIFIS.DOMAIN.Mappers
{
  public static class ContinuumMapper
  {
    public static DATA.EntityDataModel.HIFIS_Continuums ToEF(DATA.EntityDataModel.HIFIS_Continuums ef, WCFContracts.Continuum wcf, WCFContracts.Authentication auth)
    {
      ef.Name = wcf.Name;
      ef.OwnerOrganizationID = wcf.OwnerOrganizationID;
      // Set to 1 whatever the contract carries; ToWCF reports it back only as
      // Type.ContinuumTypeId.
      ef.ContinuumTypeID = 1;
      BaseTableMapper.ToEF(ef, wcf, auth);

      return ef;
    }

    /// <summary>
    /// Only ContinuumID, Name and the house-type links come from the contract, and Sequence and
    /// RollUpID stay as they are on ef.
    /// </summary>
    public static DATA.EntityDataModel.HIFIS_ContinuumCategories ToEF(DATA.EntityDataModel.HIFIS_ContinuumCategories ef, 
                                              WCFContracts.ContinuumCategory wcf, 
                                              WCFContracts.Authentication auth)
    {
      ef.ContinuumID = wcf.ContinuumID;
      ef.Name = wcf.Name;
      
      // A null SelectedHousingTypes leaves the existing links untouched. A non-null list, even an
      // empty one, replaces them with one new row per ID, so a repeated ID gives a repeated row.
      if (wcf.SelectedHousingTypes != null)
      {
        ef.HIFIS_ContinuumCategoryHouseTypes = new List<DATA.EntityDataModel.HIFIS_ContinuumCategoryHouseTypes>();
        foreach (Int16 houseTypeId in wcf.SelectedHousingTypes)
        {
          ef.HIFIS_ContinuumCategoryHouseTypes.Add(new DATA.EntityDataModel.HIFIS_ContinuumCategoryHouseTypes() 
                                                   { HouseTypeID = houseTypeId });
        }
      }
      BaseTableMapper.ToEF(ef, wcf, auth);
      return ef;
    }

    public static WCFContracts.Continuum ToWCF(DATA.EntityDataModel.HIFIS_Continuums ef, WCFContracts.Authentication auth)
    {
      WCFContracts.Continuum wcf = new WCFContracts.Continuum();
      wcf.ContinuumID = ef.ContinuumID;
      wcf.Name = ef.Name;
      wcf.OwnerOrganizationID = ef.OwnerOrganizationID;
      wcf.Categories = new List<WCFContracts.ContinuumCategory>();
      // Each category goes through the category overload, so its house types must be loaded.
      foreach (var cat in ef.HIFIS_ContinuumCategories)
        wcf.Categories.Add(ToWCF(cat, auth));
      // Only the type ID is filled in; no other ContinuumType field is set.
      wcf.Type = new WCFContracts.ContinuumType() { ContinuumTypeId = ef.ContinuumTypeID};
      BaseTableMapper.ToWCF(wcf, ef);

      return wcf;
    }

    public static WCFContracts.ContinuumCategory ToWCF(DATA.EntityDataModel.HIFIS_ContinuumCategories ef, WCFContracts.Authentication auth)
    {
      WCFContracts.ContinuumCategory wcf = new WCFContracts.ContinuumCategory();
      wcf.ContinuumCategoryID = ef.ContinuumCategoryID;
      wcf.ContinuumID = ef.ContinuumID;
      wcf.Name = ef.Name;
      wcf.Sequence = ef.Sequence;
      wcf.RollupID = ef.RollUpID;
      wcf.HousingTypes = new Dictionary<short, string>();
      // Keyed by HouseTypeID, so two links with the same ID make Dictionary.Add throw. The name is
      // chosen from NameE and NameF by BaseTableMapper.LanguagePicker with auth.
      foreach (var chousetype in ef.HIFIS_ContinuumCategoryHouseTypes)
        wcf.HousingTypes.Add(chousetype.HouseTypeID, BaseTableMapper.LanguagePicker(chousetype.HIFIS_HouseTypes.NameE, chousetype.HIFIS_HouseTypes.NameF, auth));
      BaseTableMapper.ToWCF(wcf, ef);

      return wcf;
    }
  }
}
