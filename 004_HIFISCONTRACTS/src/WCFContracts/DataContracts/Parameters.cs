/*
 * Describes a report request: Parameters names the report and holds an array of Parameter entries,
 * each pairing a label and name with a ParameterData that carries the value.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [Serializable]
    [DataContract]
    public class Parameters : BaseDataContract
    {

        [DataMember]
        public string ReportName { get; set; }

        [DataMember]
        public int ReportID { get; set; }

        /// <summary>
        /// The model state travels as one opaque string, and this contract does not parse it.
        /// </summary>
        [DataMember]
        public string SerializedModelState { get; set; }

        [DataMember]
        public Parameter[] ReportParameters { get; set; }
    }

    /// <summary>
    /// Data is declared as object, so the serializer must be told which concrete types may appear
    /// there; the KnownType attributes register object and string arrays.
    /// </summary>
    [Serializable]
    [KnownType(typeof(object[]))]
    [KnownType(typeof(String[]))]
    [DataContract]
    public class ParameterData : BaseDataContract
    {
        [DataMember]
        public object Data { get; set; }
        [DataMember]
        public string Type { get; set; }

        [DataMember]
        public bool AllowMultiple { get; set; }

        [DataMember]
        public bool Internal { get; set; }

        [DataMember]
        public List<ListItem> CustomLookupList { get; set; }

    }

    [Serializable]
    [DataContract]
    public class Parameter : BaseDataContract
    {
        [DataMember]
        public string Label { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public ParameterData ParameterData { get; set; }

    }
}
