using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;


namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Stores fields associated to custom tables
    /// </summary>
    [DataContract]
    public class CustomTableField : BaseDataContract
    {
        /// <summary>
        /// Primary Key
        /// </summary>
        [DataMember]
        public int CustomTableFieldID { get; set; }

        [DataMember] 
        public int CustomTableID { get; set; }

        [DataMember]
        public short FieldTypeID { get; set; }

        /// <summary>
        /// This can be null here, but it is an int on CustomTableFieldData, where an absent lookup
        /// table can only arrive as 0.
        /// </summary>
        [DataMember]
        public Nullable<int> LookupTableID { get; set; }

        [DataMember]
        public string LookupTableName { get; set; }

        [DataMember]
        public string NameE { get; set; }

        [DataMember]
        public string NameF { get; set; }

        [DataMember]
        public string DisplayName { get; set; }
        
        [DataMember]
        public bool MandatoryYN { get; set; }

        /// <summary>
        /// Minimum and Maximum are set independently. Nothing in this type keeps Minimum at or
        /// below Maximum.
        /// </summary>
        [DataMember]
        public Nullable<int> Minimum { get; set; }

        [DataMember]
        public Nullable<int> Maximum { get; set; }

        [DataMember]
        public string Mask { get; set; }

        [DataMember]
        public Nullable<int> XCoordinate { get; set; }

        [DataMember]
        public Nullable<int> YCoordinate { get; set; }

        [DataMember]
        public Nullable<int> Position { get; set; }

        [DataMember]
        public bool IsActive { get; set; }

        [DataMember]
        public bool EnableOtherYN { get; set; }

        /// <summary>
        /// This list may be null or empty, and the serializer keeps the two apart, so readers must
        /// handle both.
        /// </summary>
        [DataMember]
        public List<CustomTableFieldDropdown> DropdownValues { get; set; }
    }

    /// <summary>
    /// Every value slot is serialized on every row, whatever FieldTypeID holds. BooleanValue,
    /// LookupTableID and CustomTableFieldDropdownID cannot be null and arrive as false or 0 when
    /// unset. Dropdown IDs are short in CustomTableFieldDropdown and MultiSelectValue, so copying
    /// CustomTableFieldDropdownID back into a short needs a cast; a value such as 40000 falls
    /// outside the short range of -32768 to 32767.
    /// </summary>
    [DataContract]
    public class CustomTableFieldData : BaseDataContract
    {
        /// <summary>
        /// FieldName is used to hold field name.
        /// </summary>
        [DataMember]
        public string FieldName { get; set; }
        /// <summary>
        /// Primary Key
        /// </summary>
        [DataMember]
        public int CustomTableFieldDataID { get; set; }
        /// <summary>
        /// Used to hold CustomTableFieldID.
        /// </summary>
        [DataMember]
        public int CustomTableFieldID { get; set; }
        /// <summary>
        /// Used to hold CustomTableLinkID.
        /// </summary>
        [DataMember]
        public int CustomTableLinkID { get; set; }
        /// <summary>
        /// Used to hold LookupTableID.
        /// </summary>
        [DataMember]
        public int LookupTableID { get; set; }
        /// <summary>
        /// Used to hold LookupTableName.
        /// </summary>
        [DataMember]
        public string LookupTableName { get; set; }
        /// <summary>
        /// Used to hold FieldTypeID.
        /// </summary>
        [DataMember]
        public short FieldTypeID { get; set; }
        /// <summary>
        /// Used to hold Attachment Value.
        /// </summary>
        [DataMember]
        public File AttachmentValue { get; set; }
        /// <summary>
        /// Used to hold Attachment Display.
        /// </summary>
        [DataMember]
        public virtual AttachmentDisplay AttachmentDisplay { get; set; }
        /// <summary>
        /// Used to hold Text Value.
        /// </summary>
        [DataMember]
        public string TextValue { get; set; }
        /// <summary>
        /// Used to hold Boolean Value.
        /// </summary>
        [DataMember]
        public bool BooleanValue { get; set; }
        /// <summary>
        /// Used to hold Numeric Value.
        /// </summary>
        [DataMember]
        public Nullable<int> NumericValue { get; set; }
        /// <summary>
        /// Used to hold Decimal Value.
        /// </summary>
        [DataMember]
        public Nullable<double> DecimalValue { get; set; }
        /// <summary>
        /// Used to hold Date Value.
        /// </summary>
        [DataMember]
        public Nullable<DateTime> DateValue { get; set; }
        /// <summary>
        /// Used to hold TimeValue.
        /// </summary>
        [DataMember]
        public Nullable<TimeSpan> TimeValue { get; set; }
        /// <summary>
        /// Used to hold multiselect values.
        /// </summary>
        [DataMember]
        public List<Int16> MultiSelectValue { get; set; }
        /// <summary>
        /// Used to hold DocumentID.
        /// </summary>
        [DataMember]
        public Nullable<int> DocumentID { get; set; }
        /// <summary>
        /// Used to hold CustomTableFieldDropdownID.
        /// </summary>
        [DataMember]
        public int CustomTableFieldDropdownID { get; set; }
        /// <summary>
        /// Used to hold Display Name.
        /// </summary>
        [DataMember]
        public string DisplayName { get; set; }
        /// <summary>
        /// Used to hold Position.
        /// </summary>
        [DataMember]
        public Nullable<int> Position { get; set; }

    }

    /// <summary>
    /// CustomTableFieldTypeID is an int here, while FieldTypeID is a short on CustomTableField and
    /// CustomTableFieldData. Copying it back needs a cast, and values above 32767 overflow.
    /// </summary>
    [DataContract]
    public class CustomTableFieldDisplay : BaseDataContract
    {
        /// <summary>
        /// Used to hold CustomTableFieldID.
        /// </summary>
        [DataMember]
        public int CustomTableFieldID { get; set; }

        /// <summary>
        /// Used to hold CustomTableFieldTypeID.
        /// </summary>
        [DataMember]
        public int CustomTableFieldTypeID { get; set; }

        /// <summary>
        /// Used to hold CustomTableFieldDisplayName.
        /// </summary>
        [DataMember]
        public string CustomTableFieldDisplayName { get; set; }

        /// <summary>
        /// Used to hold LookupTableName.
        /// </summary>
        [DataMember]
        public string LookupTableName { get; set; }

        /// <summary>
        /// Used to hold PositionNumber.
        /// </summary>
        [DataMember]
        public Nullable<int> PositionNumber { get; set; }

    }

    /// <summary>
    /// Used for CustomTableFieldDropdown.
    /// </summary>
    [DataContract]
    public class CustomTableFieldDropdown : BaseDataContract
    {
        /// <summary>
        /// Used to hold CustomTableFieldDropdownID.
        /// </summary>
        [DataMember]
        public short CustomTableFieldDropdownID { get; set; }

        /// <summary>
        /// Used to hold CustomTableFieldID.
        /// </summary>
        [DataMember]
        public int CustomTableFieldID { get; set; }

        /// <summary>
        /// Used to hold Active status.
        /// </summary>
        [DataMember]
        public bool ActiveYN { get; set; }

        /// <summary>
        /// Used to hold NameE.
        /// </summary>
        [DataMember]
        public string NameE { get; set; }

        /// <summary>
        /// Used to hold NameF.
        /// </summary>
        [DataMember]
        public string NameF { get; set; }

        /// <summary>
        /// Used to hold DisplayName.
        /// </summary>
        [DataMember]
        public string DisplayName { get; set; }

        /// <summary>
        /// Used to hold sequence.
        /// </summary>
        [DataMember]
        public Nullable<short> Sequence { get; set; }
    }
}
