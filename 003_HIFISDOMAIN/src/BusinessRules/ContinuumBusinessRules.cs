/*
 * Reads and maintains continuums, their categories and the house types linked to those categories,
 * all through one Entity Framework context that the instance creates for itself. Read methods
 * query that context and hand each entity, together with the caller's authentication, to
 * ContinuumMapper to build the WCF contract object. Write methods validate the incoming contract,
 * change tracked entities, call SaveChanges once, and report the outcome and affected ID in a
 * WCFValidationResult; exceptions are caught and folded into that result instead of being thrown.
 * Removals delete child house-type links and categories before their parent so a single save
 * covers the whole tree.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.UnitsOfWork;
using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.Mappers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace HIFIS.DOMAIN.BusinessRules
{
    internal class ContinuumBusinessRules:BaseBusinessRules
    {
        /// <summary>
        /// Shared by every method of the instance, so entities loaded or changed in one call stay
        /// tracked by the same context for later calls.
        /// </summary>
        private HIFISEntities context;

        public ContinuumBusinessRules(UnitOfWork unitOfWork) : base(unitOfWork)
        {
            // A new context is created here and used by every method of this class, instead of the
            // unit of work given to the base class.
            this.context = new HIFISEntities();
        }

        /// <summary>
        /// Retrieves the list of continuums
        /// </summary>
        /// <param name="filters"></param>
        /// <returns></returns>
        internal List<Continuum> GetList(ContinuumFilter filters, Authentication authentication)
        {
            // AsEnumerable pulls every continuum row into memory first, so ToWCF runs per entity
            // in .NET rather than being translated into SQL.
            List<Continuum> continuums = this.context.HIFIS_Continuums.AsEnumerable().Select(c => ContinuumMapper.ToWCF(c, authentication)).ToList();

            return continuums;
        }

        /// <summary>
        /// Returns the current reaching home continuum
        /// </summary>
        /// <param name="authentication"></param>
        /// <returns></returns>
        internal Continuum GetReachingHomeContinuum(Authentication authentication)
        {
            // The first continuum whose ContinuumTypeID is 2 is taken; when none exists, null is
            // passed to the mapper.
            HIFIS_Continuums reachingHomeContinuum = context.HIFIS_Continuums.Where(c => c.ContinuumTypeID == 2).FirstOrDefault();

            return ContinuumMapper.ToWCF(reachingHomeContinuum, authentication);
        }

        /// <summary>
        /// Retrieves a continuum with full details
        /// </summary>
        /// <param name="continuumID"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        internal Continuum Get(int continuumID, Authentication authentication)
        {
            // FirstOrDefault yields null when no row has this ID, and that null goes straight to
            // the mapper.
            Continuum continuum = ContinuumMapper.ToWCF(this.context.HIFIS_Continuums.Where(c => c.ContinuumID == continuumID).FirstOrDefault(), authentication);

            return continuum;
        }

        /// <summary>
        /// Inserts a Continuum in the database
        /// </summary>
        /// <param name="continuum"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        internal WCFValidationResult Insert(Continuum continuum, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            // When validation fails nothing is written, and the result is returned as the
            // validator filled it.
            if (DataObjectValidator.TryValidate(continuum, ref result))
            {
                try
                {
                    // The contract's values are copied onto a fresh, untracked entity, which Add
                    // then attaches for insertion.
                    HIFIS_Continuums efContinuum = ContinuumMapper.ToEF(new HIFIS_Continuums(), continuum, authentication);

                    this.context.HIFIS_Continuums.Add(efContinuum);
                    this.context.SaveChanges();
                    // The key is read after SaveChanges so the ID assigned by the save is returned
                    // to the caller.
                    result.ObjectID = efContinuum.ContinuumID;
                }
                catch (Exception e)
                {
                    // Any failure from mapping or saving ends up as error text in the result
                    // rather than propagating.
                    Helper.FormatErrorMessageValidationResults(ref result, e);
                }
            }

            return result;
        }

        /// <summary>
        /// Updates a Continuum in the database
        /// </summary>
        /// <param name="continuum"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        internal WCFValidationResult Update(Continuum continuum, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(continuum, ref result))
            {
                try
                {
                    // The loaded entity is tracked, so ToEF only has to overwrite its fields and
                    // SaveChanges writes them; no Add or attach step is needed.
                    HIFIS_Continuums efContinuum = this.context.HIFIS_Continuums.Where(c => c.ContinuumID == continuum.ContinuumID).FirstOrDefault();
                    efContinuum = ContinuumMapper.ToEF(efContinuum, continuum, authentication);

                    this.context.SaveChanges();
                    result.ObjectID = efContinuum.ContinuumID;
                }
                catch (Exception e)
                {
                    Helper.FormatErrorMessageValidationResults(ref result, e);
                }
            }

            return result;
        }

        /// <summary>
        /// Remove a Continuum from the database
        /// </summary>
        /// <param name="continuumID"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        internal WCFValidationResult Remove(int continuumID, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            try
            {
                HIFIS_Continuums efContinuum = this.context.HIFIS_Continuums.Where(c => c.ContinuumID == continuumID).FirstOrDefault();
                // Deletion runs bottom-up: each category's house-type links, then the category,
                // then the continuum. ToList takes snapshots so the removals don't alter a
                // collection while it is being walked.
                efContinuum.HIFIS_ContinuumCategories.ToList().ForEach(cc =>
                {
                    cc.HIFIS_ContinuumCategoryHouseTypes.ToList().ForEach(ht =>
                    {
                        this.context.HIFIS_ContinuumCategoryHouseTypes.Remove(ht);
                    });
                    this.context.HIFIS_ContinuumCategories.Remove(cc);
                });
                this.context.HIFIS_Continuums.Remove(efContinuum);
                // One SaveChanges commits all the removals together; if no continuum has this ID,
                // the dereference above throws and the error is reported in the result.
                this.context.SaveChanges();
            }
            catch (Exception e)
            {
                Helper.FormatErrorMessageValidationResults(ref result, e);
            }

            return result;
        }

        /// <summary>
        /// Retrieves a list of ContinuumCategories for a Continuum
        /// </summary>
        /// <returns></returns>
        internal List<ContinuumCategory> GetCategoryList(int continuumID, CategoryFilter filters, Authentication authentication)
        {
            // The ContinuumID filter runs in the database; only the matching rows are mapped in
            // memory after AsEnumerable.
            List <ContinuumCategory> continuumCategories = this.context.HIFIS_ContinuumCategories.Where(c => c.ContinuumID == continuumID).AsEnumerable().Select(c => ContinuumMapper.ToWCF(c, authentication)).ToList();

            return continuumCategories;
        }

        /// <summary>
        /// Retrieves a ContinuumCategory
        /// </summary>
        /// <returns></returns>
        internal ContinuumCategory GetCategory(int continuumCategoryID, Authentication authentication)
        {
            ContinuumCategory continuumCategory = ContinuumMapper.ToWCF(this.context.HIFIS_ContinuumCategories.Where(c => c.ContinuumCategoryID == continuumCategoryID).FirstOrDefault(), authentication);

            return continuumCategory;
        }

        /// <summary>
        /// Inserts a ContinuumCategory in the database
        /// </summary>
        /// <param name="category"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        internal WCFValidationResult InsertCategory(ContinuumCategory category, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(category, ref result))
            {
                try
                {
                    HIFIS_ContinuumCategories efCategory = ContinuumMapper.ToEF(new HIFIS_ContinuumCategories(), category, authentication);
                    // The new category is placed last: the count is taken before Add, so a
                    // continuum that already has 3 categories gives the new one sequence 4.
                    efCategory.Sequence = (short)(this.context.HIFIS_ContinuumCategories.Where(cc => cc.ContinuumID == category.ContinuumID).Count() + 1);

                    this.context.HIFIS_ContinuumCategories.Add(efCategory);
                    this.context.SaveChanges();
                    // ContinuumCategoryID is read after the save, which is when the key is filled
                    // in.
                    result.ObjectID = efCategory.ContinuumCategoryID;
                }
                catch (Exception e)
                {
                    Helper.FormatErrorMessageValidationResults(ref result, e);
                }
            }

            return result;
        }

        /// <summary>
        /// Updates a ContinuumCategory in the database
        /// </summary>
        /// <param name="category"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        internal WCFValidationResult UpdateCategory(ContinuumCategory category, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(category, ref result))
            {
                try
                {
                    // The parent continuum is loaded only to decide which update branch applies,
                    // based on its type.
                    HIFIS_Continuums efContinuum = this.context.HIFIS_Continuums.Where(c => c.ContinuumID == category.ContinuumID).FirstOrDefault();
                    HIFIS_ContinuumCategories efCategory = this.context.HIFIS_ContinuumCategories.Where(c => c.ContinuumCategoryID == category.ContinuumCategoryID).FirstOrDefault();
                    
                    // For a continuum with ContinuumTypeID 2, only RollUpID is copied from the
                    // contract; every other field and the house-type links stay as they are.
                    if (efContinuum.ContinuumTypeID == 2)
                    {
                        efCategory.RollUpID = category.RollupID;

                        this.context.SaveChanges();
                        // The returned ObjectID is the parent continuum's ID, not the category's;
                        // the other branch does the same.
                        result.ObjectID = efCategory.ContinuumID;
                    }
                    else
                    {
                        //Remove all existing housetypes
                        efCategory.HIFIS_ContinuumCategoryHouseTypes.Where(ht => ht.ContinuumCategoryID == category.ContinuumCategoryID).ToList()
                            .ForEach(ht =>
                            {
                                // Each link is marked for deletion in the context, and the same
                                // SaveChanges below commits it together with the new mapping.
                                this.context.HIFIS_ContinuumCategoryHouseTypes.Remove(ht);
                            });

                        // Mapping runs after the old links are marked for removal, so the house
                        // types the mapper sets are what remain once the save completes.
                        efCategory = ContinuumMapper.ToEF(efCategory, category, authentication);

                        this.context.SaveChanges();
                        result.ObjectID = efCategory.ContinuumID;
                    }
                   
                }
                catch (Exception e)
                {
                    Helper.FormatErrorMessageValidationResults(ref result, e);
                }
            }

            return result;
        }

        /// <summary>
        /// Remove a ContinuumCategory from the database
        /// </summary>
        /// <param name="categoryID"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        internal WCFValidationResult RemoveCategory(int categoryID, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            try
            {
                // Links are removed before the category in the same save; the sequences of the
                // remaining categories are left unchanged, and a missing ID throws and is reported
                // in the result.
                HIFIS_ContinuumCategories efCategory = this.context.HIFIS_ContinuumCategories.Where(c => c.ContinuumCategoryID == categoryID).FirstOrDefault();
                efCategory.HIFIS_ContinuumCategoryHouseTypes.ToList().ForEach(ht =>
                {
                    this.context.HIFIS_ContinuumCategoryHouseTypes.Remove(ht);
                });
                this.context.HIFIS_ContinuumCategories.Remove(efCategory);
                this.context.SaveChanges();
            }
            catch (Exception e)
            {
                Helper.FormatErrorMessageValidationResults(ref result, e);
            }

            return result;
        }

        /// <summary>
        /// Updates the sequence of the Continuum Categories in the database
        /// </summary>
        /// <param name="continuum"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        internal WCFValidationResult OrderCategories(Continuum continuum, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            try
            {
                // Only the categories listed in the contract are touched; any other category of
                // the continuum keeps its current sequence.
                foreach(ContinuumCategory category in continuum.Categories)
                {
                    HIFIS_ContinuumCategories efCategory = this.context.HIFIS_ContinuumCategories.Where(cc => cc.ContinuumCategoryID == category.ContinuumCategoryID).FirstOrDefault();

                    // IDs with no matching row are skipped silently, and all the new sequences are
                    // written by the one SaveChanges after the loop.
                    if (efCategory != null)
                        efCategory.Sequence = category.Sequence;
                }

                this.context.SaveChanges();
            }
            catch (Exception e)
            {
                Helper.FormatErrorMessageValidationResults(ref result, e);
            }

            return result;
        }

        /// <summary>
        /// Retrives the housing types not currently associated to this Continuum's categories as of yet
        /// </summary>
        /// <param name="continuumID"></param>
        /// <returns></returns>
        internal List<HouseType> GetAvailableHousingTypes(int continuumID, int continuumCategoryID, Authentication authentication)
        {
            List<HouseType> houseTypes = new List<HouseType>();
            try
            {
                // Keeps active house types (ActiveYN "Y") that are not linked to any other
                // category of this continuum; types already on the given category still appear.
                // For example, a type linked only to category 5 of continuum 1 is listed for (1,
                // 5) but left out for (1, 6). LanguagePicker chooses between NameE and NameF using
                // the authentication.
                houseTypes = this.context.HIFIS_HouseTypes.Where(ht => !ht.HIFIS_ContinuumCategoryHouseTypes.Any(cc => cc.HIFIS_ContinuumCategories.ContinuumID == continuumID && cc.ContinuumCategoryID != continuumCategoryID) && ht.ActiveYN.Equals("Y")).AsEnumerable().Select(ht=>
                new HouseType()
                {
                    Name = BaseTableMapper.LanguagePicker(ht.NameE, ht.NameF, authentication),
                    ID = (int)ht.ID
                }).ToList();
            }
            catch (Exception)
            {
                // Any failure yields an empty list, so callers see the same result for an error as
                // for having no available types.
                houseTypes = new List<HouseType>();
            }
            return houseTypes;
        }
    }
}
