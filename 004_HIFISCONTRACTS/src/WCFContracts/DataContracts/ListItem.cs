/*
 * Pairs a text Label with a Value typed as Object.
 */
using System;
using System.Runtime.Serialization;



namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [Serializable]
    [DataContract]
    public class ListItem
    {
        public ListItem() { }

        public ListItem(string label, Object value)
        {
            Label = label;
            Value = value;
        }

        [DataMember]
        public string Label { get; set; }

        /// <summary>
        /// Because Value is Object, a non-primitive value must be a type known to
        /// DataContractSerializer for it to serialize.
        /// </summary>
        [DataMember]
        public Object Value { get; set; }

    }
}
