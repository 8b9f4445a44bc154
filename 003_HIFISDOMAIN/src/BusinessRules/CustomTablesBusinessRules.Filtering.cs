/*
 * Narrows a query of custom-table link rows to the links whose custom data matches a keyword the
 * user typed. The method first keeps links where any searchable stored value contains the keyword.
 * Then, for each referenced field type listed in the filters, it unions in links whose referenced
 * record's name matches. Last, it hands each type-25 field to applyLkpTableFiltering. Every added
 * branch starts from the query as it came in, so the matches add up rather than narrow each other.
 * The current culture decides whether English or French names are compared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;

using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;

using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.ENUMS;

namespace HIFIS.DOMAIN.BusinessRules
{
    partial class CustomTablesBusinessRules : BaseBusinessRules
    {
        /// <summary>
        /// Returns the incoming query with keyword filtering applied, and returns it as given when
        /// StringSearch is null or empty. Only custom fields whose Position is at most
        /// MaxFieldPosition take part in any branch. With MaxFieldPosition 5, a match in a field at
        /// position 6 is ignored.
        /// </summary>
        private IQueryable<HIFIS_CustomLinks> applyFilters(IQueryable<HIFIS_CustomLinks> filteredQuery, CustomTableFilters ctfilters, Authentication authentication)
        {
            // Captured by every lambda below, so all branches share one position limit.
            int iMaxFldPos = ctfilters.MaxFieldPosition;
            // Field types 16 to 21 are kept out of the plain value comparison only. The union
            // branches test their own single type IDs and do not consult this list.
            List<int> customDisplayFieldTypesList = new List<int>() { 16, 17, 18, 19, 20, 21 };

            if (ctfilters != null)
            {
                // Kept before filteredQuery is reassigned, because each union branch filters this
                // original query. That way a link whose only match is, say, a country name is
                // still added, even though the first keyword Where dropped it. Filtering
                // filteredQuery instead would only find links that were already kept.
                IQueryable<HIFIS_CustomLinks> baseQuery = filteredQuery;

                //CUSTOMTABLES TABLE KEYWORD FILTERING 
                if (!string.IsNullOrEmpty(ctfilters.StringSearch))
                {
                    // BASIC KEYWORD COMPARISON FOR: DATE, TIME, STRING, NUMERIC, DECIMAL, BOOLEAN, CHECKBOX, PLACE, ROLE, ORGANIZATION, CLIENT, PEOPLE
                    // **** TABLE FILTERING OCCURS AS A UNION AS NOT ALL FIELDS ARE CHECKBOXES ****

                    // FIRST, DO THE INITIAL WHERE KEYWORD SEARCH
                    if (authentication.CurrentCulture == "en-CA")
                    {
                        //EN-CA TABLE FILTERING FEATURE
                        filteredQuery = filteredQuery.Where(s => 
                            s.HIFIS_CustomData.Any(cd => 

                                cd.HIFIS_CustomFields.Position <= iMaxFldPos 
                                && !customDisplayFieldTypesList.Contains((int)cd.HIFIS_CustomFields.FieldTypeID)

                                && (cd.TextValue.Contains(ctfilters.StringSearch)
                                    || cd.NumericValue.ToString().Contains(ctfilters.StringSearch)
                                    || cd.DecimalValue.ToString().Contains(ctfilters.StringSearch)
                                    || cd.DateValue.ToString().Contains(ctfilters.StringSearch)
                                    || cd.TimeValue.ToString().Contains(ctfilters.StringSearch)
                                    || cd.HIFIS_CustomDataDropDownSelected.Any(dd => dd.HIFIS_CustomLookUps.NameE.Contains(ctfilters.StringSearch))
                                    || cd.HIFIS_Documents.Name.Contains(ctfilters.StringSearch)
                                    || (cd.BooleanValue.ToString() == ctfilters.BoolSearch && cd.HIFIS_CustomFields.FieldTypeID == 4)
                                )));
                    }
                    else
                    {
                        //FR-CA TABLE FILTERING
                        filteredQuery = filteredQuery.Where(s => 
                            s.HIFIS_CustomData.Any(cd => 
                                cd.HIFIS_CustomFields.Position <= iMaxFldPos 
                                && !customDisplayFieldTypesList.Contains((int)cd.HIFIS_CustomFields.FieldTypeID)

                                && (cd.TextValue.Contains(ctfilters.StringSearch)
                                    || cd.NumericValue.ToString().Contains(ctfilters.StringSearch)
                                    || cd.DecimalValue.ToString().Contains(ctfilters.StringSearch)
                                    || cd.DateValue.ToString().Contains(ctfilters.StringSearch)
                                    || cd.TimeValue.ToString().Contains(ctfilters.StringSearch)
                                    || cd.HIFIS_CustomDataDropDownSelected.Any(dd => dd.HIFIS_CustomLookUps.NameF.Contains(ctfilters.StringSearch))
                                    || cd.HIFIS_Documents.Name.Contains(ctfilters.StringSearch)
                                    || (cd.BooleanValue.ToString() == ctfilters.BoolSearch && cd.HIFIS_CustomFields.FieldTypeID == 4)
                                )));
                    }

                    //COUNTRY
                    if (ctfilters.FieldTypesArray.Contains(23))
                    {
                        // Country rows are joined against custom data whose NumericValue holds the
                        // country's ID. A row with a null NumericValue finds no partner in the
                        // join, so it never matches here.
                        var qCountry = new DataRepository<HIFIS_CountryTypes>(UnitOfWork).Get();

                        // Culture en-CA compares the English name (NameE). Every other culture,
                        // not only fr-CA, falls to NameF, and the roles and lookup branches split
                        // the same way.
                        if (authentication.CurrentCulture == "en-CA")
                        {
                            // Union merges these links with the ones already matched and drops
                            // duplicates, so a link that matches both by value and by country
                            // appears once. The type-23 test inside Any keeps a numeric value from
                            // another field type from being read as a country ID.
                            filteredQuery = filteredQuery.Union(baseQuery.Where(s =>
                                s.HIFIS_CustomData
                                    .Join(qCountry, cdata => cdata.NumericValue, country => (int?)country.ID, (cdata, country) => new { cdata, country })
                                    .Any(cd => cd.cdata.HIFIS_CustomFields.FieldTypeID == 23 && cd.cdata.HIFIS_CustomFields.Position <= iMaxFldPos && cd.country.NameE.Contains(ctfilters.StringSearch))));
                        }
                        else
                        {
                            filteredQuery = filteredQuery.Union(baseQuery.Where(s =>
                                s.HIFIS_CustomData
                                    .Join(qCountry, cdata => cdata.NumericValue, country => (int?)country.ID, (cdata, country) => new { cdata, country })
                                    .Any(cd => cd.cdata.HIFIS_CustomFields.FieldTypeID == 23 && cd.cdata.HIFIS_CustomFields.Position <= iMaxFldPos && cd.country.NameF.Contains(ctfilters.StringSearch))));
                        }
                    }

                    //LOCATION
                    if (ctfilters.FieldTypesArray.Contains(22))
                    {
                        // drPlaces is a repository on this class; its place rows are matched on
                        // PlaceID. Name is compared with no culture branch, as for organizations,
                        // clients and people below.
                        var qLocation = drPlaces.Get();

                        filteredQuery = filteredQuery.Union(baseQuery.Where(s =>
                            s.HIFIS_CustomData
                                .Join(qLocation, cdata => cdata.NumericValue, location => (int?)location.PlaceID, (cdata, location) => new { cdata, location })
                                .Any(cd => cd.cdata.HIFIS_CustomFields.FieldTypeID == 22 && cd.cdata.HIFIS_CustomFields.Position <= iMaxFldPos && cd.location.Name.Contains(ctfilters.StringSearch))));
                    }

                    //ROLES
                    if (ctfilters.FieldTypesArray.Contains(24))
                    {
                        // Role types join on ID in the same way as countries, so the ID in
                        // NumericValue only counts for fields of type 24.
                        var qRoles = new DataRepository<HIFIS_PeopleRoleTypes>(UnitOfWork).Get();

                        if (authentication.CurrentCulture == "en-CA")
                        {
                            filteredQuery = filteredQuery.Union(baseQuery.Where(s =>
                                s.HIFIS_CustomData
                                    .Join(qRoles, cdata => cdata.NumericValue, roles => (int?)roles.ID, (cdata, roles) => new { cdata, roles })
                                    .Any(cd => cd.cdata.HIFIS_CustomFields.FieldTypeID == 24 && cd.cdata.HIFIS_CustomFields.Position <= iMaxFldPos && cd.roles.NameE.Contains(ctfilters.StringSearch))));
                        }
                        else
                        {
                            filteredQuery = filteredQuery.Union(baseQuery.Where(s =>
                                s.HIFIS_CustomData
                                    .Join(qRoles, cdata => cdata.NumericValue, roles => (int?)roles.ID, (cdata, roles) => new { cdata, roles })
                                    .Any(cd => cd.cdata.HIFIS_CustomFields.FieldTypeID == 24 && cd.cdata.HIFIS_CustomFields.Position <= iMaxFldPos && cd.roles.NameF.Contains(ctfilters.StringSearch))));
                        }
                    }

                    //ORGANIZATIONS
                    if (ctfilters.FieldTypesArray.Contains(28))
                    {
                        // Organizations join on OrganizationID and match on their single Name
                        // column, whatever the culture.
                        var qOrganization = new DataRepository<HIFIS_Organizations>(UnitOfWork).Get();

                        filteredQuery = filteredQuery.Union(baseQuery.Where(s =>
                            s.HIFIS_CustomData
                                .Join(qOrganization, cdata => cdata.NumericValue, Org => (int?)Org.OrganizationID, (cdata, Org) => new { cdata, Org })
                                .Any(cd => cd.cdata.HIFIS_CustomFields.FieldTypeID == 28 && cd.cdata.HIFIS_CustomFields.Position <= iMaxFldPos && cd.Org.Name.Contains(ctfilters.StringSearch))));
                    }

                    //CLIENTS
                    if (ctfilters.FieldTypesArray.Contains(27))
                    {
                        var qClients = new DataRepository<HIFIS_Clients>(UnitOfWork).Get();

                        // Clients are matched through their linked person's MetaDataSearch text
                        // rather than a name column. Whatever that text holds decides what a
                        // client keyword finds.
                        filteredQuery = filteredQuery.Union(baseQuery.Where(s =>
                            s.HIFIS_CustomData
                                .Join(qClients, cdata => cdata.NumericValue, client => (int?)client.ClientID, (cdata, client) => new { cdata, client })
                                .Any(cd => cd.cdata.HIFIS_CustomFields.FieldTypeID == 27 && cd.cdata.HIFIS_CustomFields.Position <= iMaxFldPos && cd.client.HIFIS_People.MetaDataSearch.Contains(ctfilters.StringSearch))));
                    }

                    //PEOPLE
                    if (ctfilters.FieldTypesArray.Contains(26))
                    {
                        var qPeoples = new DataRepository<HIFIS_People>(UnitOfWork).Get();

                        // People join on PersonID and are compared through the same MetaDataSearch
                        // text that the client branch uses.
                        filteredQuery = filteredQuery.Union(baseQuery.Where(s =>
                            s.HIFIS_CustomData
                                .Join(qPeoples, cdata => cdata.NumericValue, people => (int?)people.PersonID, (cdata, people) => new { cdata, people })
                                .Any(cd => cd.cdata.HIFIS_CustomFields.FieldTypeID == 26 && cd.cdata.HIFIS_CustomFields.Position <= iMaxFldPos && cd.people.MetaDataSearch.Contains(ctfilters.StringSearch))));
                    }

                    //MULTIPLE-SELECT-DROP-DOWN-LOOKUPS
                    if (ctfilters.FieldTypesArray.Contains(3))
                    {
                        // Type-3 values are joined to lookup rows by ID through NumericValue. This
                        // adds to the first Where, which reaches lookup names only through
                        // HIFIS_CustomDataDropDownSelected.
                        var qlookup = new DataRepository<HIFIS_CustomLookUps>(UnitOfWork).Get();

                        if (authentication.CurrentCulture == "en-CA")
                        {
                            filteredQuery = filteredQuery.Union(baseQuery.Where(s =>
                                s.HIFIS_CustomData
                                    .Join(qlookup, cdata => cdata.NumericValue, lkp => (int?)lkp.ID, (cdata, lkp) => new { cdata, lkp })
                                    .Any(cd => cd.cdata.HIFIS_CustomFields.FieldTypeID == 3 && cd.cdata.HIFIS_CustomFields.Position <= iMaxFldPos && cd.lkp.NameE.Contains(ctfilters.StringSearch))));
                        }
                        else
                        {
                            filteredQuery = filteredQuery.Union(baseQuery.Where(s =>
                                s.HIFIS_CustomData
                                    .Join(qlookup, cdata => cdata.NumericValue, lkp => (int?)lkp.ID, (cdata, lkp) => new { cdata, lkp })
                                    .Any(cd => cd.cdata.HIFIS_CustomFields.FieldTypeID == 3 && cd.cdata.HIFIS_CustomFields.Position <= iMaxFldPos && cd.lkp.NameF.Contains(ctfilters.StringSearch))));
                        }
                    }

                    // FieldTypesArray and FieldPositionArray are read as parallel arrays. The
                    // position array must be at least as long as the type array, or indexing it
                    // throws.
                    for (int i = 0; i < ctfilters.FieldTypesArray.Length; i++)
                    {
                        if (ctfilters.FieldTypesArray[i] == 25)
                        {
                            // For example, FieldTypesArray {1, 25, 25} with FieldPositionArray {2,
                            // 3, 5} calls applyLkpTableFiltering twice, for positions 3 and then
                            // 5.
                            int iFieldPosition = ctfilters.FieldPositionArray[i];
                            IQueryable<HIFIS_CustomLinks> filteredQueryBase = baseQuery;
                            // Each call gets the original base query and the result so far, and
                            // its return replaces filteredQuery. A second type-25 field therefore
                            // works on what the first call produced.
                            filteredQuery = applyLkpTableFiltering(filteredQueryBase, filteredQuery, iFieldPosition, ctfilters, authentication);
                        }

                    }

                }

            }


            // The caller gets back a query, possibly unchanged, that it can still page, sort or
            // run.
            return filteredQuery;
        }
    }
}
