/*
 * Converts custom-table definitions, their fields, dropdown options, stored values, attachments
 * and record links between the EF entities and the WCF contract types, in both directions. ToWCF
 * methods read entities and their navigation properties, and ToEF methods build new entities from
 * contract objects. Every mapper passes NameE and NameF with the caller's Authentication to
 * LanguagePicker, and ends with BaseTableMapper.ToWCF or ToEF for the shared columns. Nested
 * conversions run by calling the other overloads: a link maps its table, data and attachments, a
 * table maps its fields, and a field maps its dropdowns.
 */
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using static HIFIS.DOMAIN.Mappers.BaseTableMapper;

namespace HIFIS.DOMAIN.Mappers
{
    public static class CustomTablesMapper
    {
        /// <summary>
        /// Builds the contract for one table definition. When includeFields is false, Fields is
        /// left unset rather than emptied. When includeInactiveFields is false, only fields with
        /// ActiveYN "Y" are included.
        /// </summary>
        public static CustomTable ToWCF(HIFIS_CustomTables ef, Authentication authentication, bool includeInactiveFields = false, bool includeFields = true)
        {
            CustomTable wcf = new CustomTable();
            wcf.CustomTableID = ef.CustomTableID;
            wcf.ActiveYN = ef.ActiveYN == "Y";
            wcf.ModuleTypeID = ef.ModuleTypeID;
            wcf.NameE = ef.NameE;
            wcf.NameF = ef.NameF;
            wcf.DisplayName = LanguagePicker(ef.NameE, ef.NameF, authentication);
            wcf.One2Many = ef.One2Many == "Y";
            wcf.AutoWidth = ef.AutoWidthYN == "Y";
            wcf.Sequence = ef.Sequence;
            if (includeFields)
                wcf.Fields = ef.HIFIS_CustomFields == null ? null : (includeInactiveFields ? ef.HIFIS_CustomFields : ef.HIFIS_CustomFields.Where(cf => cf.ActiveYN == "Y")).Select(cf => ToWCF(cf, authentication)).OrderBy(o => o.Position).ToList();
            // A stored LayoutTypeID of 0 is read as 1, and ToEF applies the same rule, so both
            // directions agree on the default layout.
            wcf.LayoutTypeID = ef.LayoutTypeID == 0 ? (short)1 : ef.LayoutTypeID;
            // Shared base columns are copied last, after the table-specific values.
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        /// <summary>
        /// Creates a new entity from the contract and does not map Fields. Each boolean becomes "Y"
        /// or "N".
        /// </summary>
        public static HIFIS_CustomTables ToEF(CustomTable wcf, Authentication authentication)
        {
            HIFIS_CustomTables ef = new HIFIS_CustomTables();
            ef.CustomTableID = wcf.CustomTableID;
            ef.ActiveYN = wcf.ActiveYN ? "Y" : "N";
            ef.ModuleTypeID = wcf.ModuleTypeID;
            ef.NameE = wcf.NameE;
            ef.NameF = wcf.NameF;
            ef.One2Many = wcf.One2Many ? "Y" : "N";
            ef.Sequence = wcf.Sequence;
            ef.AutoWidthYN = wcf.AutoWidth ? "Y" : "N";
            ef.LayoutTypeID = wcf.LayoutTypeID == 0 ? (short)1 : wcf.LayoutTypeID;
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }


        /// <summary>
        /// Maps one field definition together with its dropdown options and its optional lookup
        /// table.
        /// </summary>
        public static CustomTableField ToWCF(HIFIS_CustomFields ef, Authentication authentication)
        {
            CustomTableField wcf = new CustomTableField();
            wcf.CustomTableFieldID = ef.CustomFieldID;
            wcf.CustomTableID = ef.CustomTableID;
            wcf.FieldTypeID = ef.FieldTypeID;
            wcf.MandatoryYN = ef.MandatoryYN == "Y";
            wcf.NameE = ef.NameE;
            wcf.NameF = ef.NameF;
            wcf.IsActive = ef.ActiveYN == "Y";
            wcf.DisplayName = LanguagePicker(ef.NameE, ef.NameF, authentication);
            wcf.Mask = ef.Mask;
            wcf.Minimum = ef.Minimum;
            wcf.Maximum = ef.Maximum;
            wcf.XCoordinate = ef.xCoordinate;
            wcf.YCoordinate = ef.yCoordinate;
            wcf.Position = ef.Position;
            // Only active options are kept, ordered by Sequence. For example, options with
            // sequences 3, 1 and 2 come out as 1, 2, 3.
            wcf.DropdownValues = ef.HIFIS_CustomLookUps == null ? null : ef.HIFIS_CustomLookUps.Where(cf => cf.ActiveYN == "Y").OrderBy(c => c.Sequence).Select(clu => ToWCF(clu, authentication)).ToList();
            wcf.EnableOtherYN = ef.EnableOtherYN == "Y";
            // With no lookup table attached, LookupTableName and LookupTableID are both null.
            wcf.LookupTableName = ef.HIFIS_LookupTables?.TableName;
            wcf.LookupTableID = ef.HIFIS_LookupTables?.LookupTablesID;
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        /// <summary>
        /// Builds a field entity from the contract. Dropdown options are not mapped here.
        /// </summary>
        public static HIFIS_CustomFields ToEF(CustomTableField wcf, Authentication authentication)
        {
            HIFIS_CustomFields ef = new HIFIS_CustomFields();
            ef.CustomTableID = wcf.CustomTableID;
            ef.CustomFieldID = wcf.CustomTableFieldID;
            ef.FieldTypeID = wcf.FieldTypeID;
            ef.MandatoryYN = wcf.MandatoryYN ? "Y" : "N";
            ef.Mask = wcf.Mask;
            ef.Maximum = wcf.Maximum;
            ef.Minimum = wcf.Minimum;
            ef.NameE = wcf.NameE;
            ef.NameF = wcf.NameF;
            ef.xCoordinate = wcf.XCoordinate;
            ef.yCoordinate = wcf.YCoordinate;
            // An inactive field loses its Position. ToWCFDisplay then skips it, because it keeps
            // only fields with a non-null Position.
            ef.Position = wcf.IsActive ? wcf.Position : null;
            ef.ActiveYN = wcf.IsActive ? "Y" : "N";
            ef.EnableOtherYN = wcf.EnableOtherYN ? "Y" : "N";
            // Both 0 and null mean that no lookup table is linked, and both are stored as null.
            ef.LookupTablesID = (wcf.LookupTableID == 0 || wcf.LookupTableID == null) ? null : wcf.LookupTableID;
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }

        /// <summary>
        /// Maps one stored value. HIFIS_CustomFields must be loaded, because the field type, name,
        /// position and lookup table are read from it without a null check.
        /// </summary>
        public static CustomTableFieldData ToWCF(HIFIS_CustomData ef, Authentication authentication)
        {
            CustomTableFieldData wcf = new CustomTableFieldData();
            wcf.CustomTableFieldID = ef.CustomFieldID;
            wcf.CustomTableFieldDataID = ef.CustomDataID;
            wcf.CustomTableLinkID = ef.CustomLinkID;
            wcf.FieldTypeID = ef.HIFIS_CustomFields.FieldTypeID;
            // A null stored boolean becomes false, so the contract cannot tell an unset value from
            // false.
            wcf.BooleanValue = ef.BooleanValue.HasValue ? ef.BooleanValue.Value : false;
            wcf.CustomTableFieldDropdownID = ef.CustomLinkID;
            wcf.DateValue = ef.DateValue;
            wcf.TimeValue = ef.TimeValue;
            wcf.DecimalValue = ef.DecimalValue;
            wcf.DocumentID = ef.DocumentID;
            wcf.NumericValue = ef.NumericValue;
            wcf.TextValue = ef.TextValue;
            // For multi-select fields, only the chosen lookup IDs are returned, not the option
            // texts.
            wcf.MultiSelectValue = ef.HIFIS_CustomDataDropDownSelected == null ? null : ef.HIFIS_CustomDataDropDownSelected.Select(d => d.CustomLookUpID).ToList();
            // Only the document's metadata is returned (ID, name and MIME type); the body is not
            // read.
            wcf.AttachmentDisplay = ef.HIFIS_Documents == null ? null : ToWCF(ef.HIFIS_Documents);
            wcf.LookupTableName = ef.HIFIS_CustomFields.HIFIS_LookupTables?.TableName;
            wcf.FieldName = LanguagePicker(ef.HIFIS_CustomFields.NameE, ef.HIFIS_CustomFields.NameF, authentication);
            wcf.Position = ef.HIFIS_CustomFields.Position;
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        /// <summary>
        /// Builds a value entity. All typed value columns are copied, whichever field type applies.
        /// </summary>
        public static HIFIS_CustomData ToEF(CustomTableFieldData wcf, Authentication authentication)
        {
            HIFIS_CustomData ef = new HIFIS_CustomData();
            ef.CustomFieldID = wcf.CustomTableFieldID;
            ef.CustomDataID = wcf.CustomTableFieldDataID;
            ef.CustomLinkID = wcf.CustomTableLinkID;
            // A document entity is created and DocumentID is copied only when an attachment is
            // supplied. Otherwise both stay at their defaults.
            if (wcf.AttachmentValue != null) 
            {
                ef.HIFIS_Documents = ToEF(wcf.AttachmentValue);
                ef.DocumentID = wcf.DocumentID;
            }
            ef.BooleanValue = wcf.BooleanValue;
            ef.TextValue = wcf.TextValue;
            ef.NumericValue = wcf.NumericValue;
            ef.DecimalValue = wcf.DecimalValue;
            ef.DateValue = wcf.DateValue;
            ef.TimeValue = wcf.TimeValue;
            // Each selected lookup ID becomes its own child row, tagged with the contract's
            // CustomTableFieldDataID.
            ef.HIFIS_CustomDataDropDownSelected = wcf.MultiSelectValue == null ? null : wcf.MultiSelectValue.Select(m => new HIFIS_CustomDataDropDownSelected() { CustomLookUpID = m, CustomDataID = wcf.CustomTableFieldDataID }).ToList();
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }

        /// <summary>
        /// Produces the attachment summary used in value contracts and omits the document body.
        /// </summary>
        public static AttachmentDisplay ToWCF(HIFIS_Documents ef)
        {
            return new AttachmentDisplay()
            {
                DocumentID = ef.DocumentID,
                DocumentName = ef.Name,
                MIMEType = ef.MIMEType
            };
        }
        /// <summary>
        /// Wraps uploaded file bytes in a new document entity. DocumentTypeID is always set to 4.
        /// </summary>
        public static HIFIS_Documents ToEF(File wcf)
        {
            return new HIFIS_Documents()
            {
                DocumentTypeID = 4,
                MIMEType = wcf.MimeType,
                Name = wcf.Name,
                Body = wcf.ByteArray,
            };

        }

        /// <summary>
        /// Maps a dropdown option. Only a value of exactly "Y" counts as active.
        /// </summary>
        public static CustomTableFieldDropdown ToWCF(HIFIS_CustomLookUps ef, Authentication authentication)
        {
            CustomTableFieldDropdown wcf = new CustomTableFieldDropdown();
            wcf.CustomTableFieldID = ef.CustomFieldID;
            wcf.NameE = ef.NameE;
            wcf.NameF = ef.NameF;
            wcf.DisplayName = LanguagePicker(ef.NameE, ef.NameF, authentication);
            wcf.CustomTableFieldDropdownID = ef.ID;
            wcf.ActiveYN = ef.ActiveYN == "Y" ? true : false;
            wcf.Sequence = ef.Sequence;
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        /// <summary>
        /// Creates a new option entity, carrying over both its own ID and the parent field ID.
        /// </summary>
        public static HIFIS_CustomLookUps ToEF(CustomTableFieldDropdown wcf, Authentication authentication)
        {
            HIFIS_CustomLookUps ef = new HIFIS_CustomLookUps();
            ef.ID = wcf.CustomTableFieldDropdownID;
            ef.CustomFieldID = wcf.CustomTableFieldID;
            ef.NameE = wcf.NameE;
            ef.NameF = wcf.NameF;
            ef.Sequence = wcf.Sequence;
            ef.ActiveYN = wcf.ActiveYN ? "Y" : "N";
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }
        /// <summary>
        /// Updates an existing, already tracked option in place. Its ID and CustomFieldID are left
        /// unchanged, and the same instance is returned.
        /// </summary>
        public static HIFIS_CustomLookUps ToEF(HIFIS_CustomLookUps ef, CustomTableFieldDropdown wcf, Authentication authentication)
        {
            ef.NameE = wcf.NameE;
            ef.NameF = wcf.NameF;
            ef.Sequence = wcf.Sequence;
            ef.ActiveYN = wcf.ActiveYN ? "Y" : "N";
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }
        /// <summary>
        /// Lists the records that one table holds for one primary record. A null table gives null.
        /// HIFIS_CustomLinks and HIFIS_CustomFields must be loaded.
        /// </summary>
        public static CustomTableRecordList ToWCF(HIFIS_CustomTables ef, int recordID, Authentication authentication, bool includeInactiveFields, bool includeFields = true)
        {
            CustomTableRecordList wcf = null;
            if (ef != null)
            {
                wcf = new CustomTableRecordList();
                wcf = new CustomTableRecordList()
                {
                    CustomTableDisplayName = LanguagePicker(ef.NameE, ef.NameF, authentication),
                    CustomTableID = ef.CustomTableID,
                    RecordData = ef.HIFIS_CustomLinks.Where(cl => cl.PrimaryID == recordID).Select(cl => new CustomTableLink()
                    {
                        CustomTableLinkID = cl.CustomLinkID,
                        RecordData = cl.HIFIS_CustomData.Where(cd => includeInactiveFields || cd.HIFIS_CustomFields.ActiveYN == "Y").Select(cd => ToWCF(cd, authentication)).ToList()
                    }).ToList(),
                    IsOneToMany = ef.One2Many == "Y",
                    ModuleTypeID = ef.ModuleTypeID,
                    Sequence = ef.Sequence,
                };
                // One-to-many tables always get their column list, even when includeFields is
                // false.
                if (includeFields || wcf.IsOneToMany)
                {
                    wcf.CustomTableFields = ef.HIFIS_CustomFields.Where(cf => (includeInactiveFields || cf.ActiveYN == "Y")).Select(cf => new CustomTableFieldDisplay()
                    {
                        CustomTableFieldDisplayName = LanguagePicker(cf.NameE, cf.NameF, authentication),
                        CustomTableFieldID = cf.CustomFieldID,
                        CustomTableFieldTypeID = cf.FieldTypeID,
                        LookupTableName = cf.HIFIS_LookupTables?.TableName
                    }).ToList();
                }
            }
            return wcf;
        }

        /// <summary>
        /// Like ToWCF, but shaped for display. One-to-many tables return only summary columns and
        /// no record data. Other tables return all their fields plus the values for recordID. When
        /// includeFields is false, only the header properties are filled.
        /// </summary>
        public static CustomTableRecordList ToWCFDisplay(HIFIS_CustomTables ef, int recordID, Authentication authentication, bool includeInactiveFields, bool includeFields = true)
        {
            CustomTableRecordList wcf = null;
            // Fields whose FieldTypeID is in this list are left out of the one-to-many summary
            // columns.
            List<int> customDisplayFieldTypesList = new List<int> { 16, 17, 18, 19, 20, 21 };
            if (ef != null)
            {
                wcf = new CustomTableRecordList()
                {
                    CustomTableDisplayName = LanguagePicker(ef.NameE, ef.NameF, authentication),
                    CustomTableID = ef.CustomTableID,
                    IsOneToMany = ef.One2Many == "Y",
                    ModuleTypeID = ef.ModuleTypeID,
                    Sequence = ef.Sequence,
                };
                if (includeFields)
                {

                    if (ef.One2Many == "Y")
                    {
                        // Only fields with a Position qualify, and at most three are kept, ordered
                        // by Position. For example, eligible positions 5, 1, 3 and 2 yield the
                        // fields at 1, 2 and 3.
                        wcf.CustomTableFields = ef.HIFIS_CustomFields.Where(cf => (includeInactiveFields || cf.ActiveYN == "Y") && !customDisplayFieldTypesList.Contains(cf.FieldTypeID) && cf.Position != null).OrderBy(cf => cf.Position).Take(3).Select(cf => new CustomTableFieldDisplay()
                        {
                            CustomTableFieldDisplayName = LanguagePicker(cf.NameE, cf.NameF, authentication),
                            CustomTableFieldID = cf.CustomFieldID,
                            CustomTableFieldTypeID = cf.FieldTypeID,
                            PositionNumber = cf.Position,
                        }).ToList();
                    }
                    else
                    {
                        // Unlike the one-to-many branch, these fields keep their collection order
                        // and get no PositionNumber.
                        wcf.CustomTableFields = ef.HIFIS_CustomFields.Where(cf => (includeInactiveFields || cf.ActiveYN == "Y")).Select(cf => new CustomTableFieldDisplay()
                        {
                            CustomTableFieldDisplayName = LanguagePicker(cf.NameE, cf.NameF, authentication),
                            CustomTableFieldID = cf.CustomFieldID,
                            CustomTableFieldTypeID = cf.FieldTypeID,
                        }).ToList();
                        // Values are read from the links for recordID, filtered the same way as in
                        // ToWCF.
                        wcf.RecordData = ef.HIFIS_CustomLinks.Where(cl => cl.PrimaryID == recordID).Select(cl => new CustomTableLink()
                        {
                            CustomTableLinkID = cl.CustomLinkID,
                            RecordData = cl.HIFIS_CustomData.Where(cd => includeInactiveFields || cd.HIFIS_CustomFields.ActiveYN == "Y").Select(cd => ToWCF(cd, authentication)).ToList()

                        }).ToList();
                    }

                }
            }
            return wcf;
        }

        /// <summary>
        /// Creates an empty link entity and fills it through ToEFNew.
        /// </summary>
        public static HIFIS_CustomLinks ToEF(CustomTableRecord wcf, Authentication authentication)
        {
            HIFIS_CustomLinks ef = new HIFIS_CustomLinks();
            ToEFNew(ref ef, wcf, authentication);
            return ef;
        }
        /// <summary>
        /// Fills the given link entity in place and returns that same instance. Each value in
        /// RecordData becomes a new value entity, and a null RecordData leaves HIFIS_CustomData
        /// null.
        /// </summary>
        public static HIFIS_CustomLinks ToEFNew(ref HIFIS_CustomLinks ef, CustomTableRecord wcf, Authentication authentication)
        {
            ef.PrimaryID = wcf.RecordID;
            ef.CustomTableID = wcf.CustomTableID;
            ef.HIFIS_CustomData = wcf.RecordData != null ? wcf.RecordData.Select(d => ToEF(d, authentication)).ToList() : null;
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }
        /// <summary>
        /// Maps a whole record. The table is included with all its fields when HIFIS_CustomTables
        /// is loaded. The same includeInactiveFields flag controls both the table's field list and
        /// the record's values.
        /// </summary>
        public static CustomTableRecord ToWCF(HIFIS_CustomLinks ef, Authentication authentication, bool includeInactiveFields = false)
        {
            CustomTableRecord wcf = new CustomTableRecord()
            {
                CustomTableLinkID = ef.CustomLinkID,
                CustomTable = ef.HIFIS_CustomTables == null ? null : ToWCF(ef.HIFIS_CustomTables, authentication, includeInactiveFields, true),
                RecordID = ef.PrimaryID,
                CustomTableID = ef.CustomTableID,
                RecordData = ef.HIFIS_CustomData == null ? null : ef.HIFIS_CustomData.Where(cd => includeInactiveFields || cd.HIFIS_CustomFields.ActiveYN == "Y").Select(s => ToWCF(s, authentication)).ToList(),
            };
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }
    }
}
