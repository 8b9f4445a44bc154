/*
 * PagedList<T> returns one page of items with total and filtered counts, and Pagination carries
 * the request's page size, page number and sort direction; neither derives from BaseDataContract.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class PagedList<T>
    {
        [DataMember]
        public long FullCount { get; set; }
        [DataMember]
        public long FilteredCount { get; set; }
        [DataMember]
        public List<T> List { get; set; }
    }

    [DataContract]
    public class Pagination
    {
        [DataMember]
        public int Take { get; set; }
        [DataMember]
        public int Page { get; set; }
        [DataMember]
        public bool OrderByDescending { get; set; }
    }
}
