// Stands in for the central bed-availability web service (BedAvailability.asmx at services.hifis.ca, called through
// the ASMX proxy HIFIS.DOMAIN.ca.hifis.services.BedAvailability): the same SOAP 1.1 document/literal wrapped
// operations, keeping the beds each shelter publishes and listing them as JSON.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Web.Script.Serialization;

namespace HIFIS.StandInServers
{
    [ServiceContract(Name = "BedAvailabilitySoap", Namespace = BedAvailabilityStandIn.Namespace)]
    [XmlSerializerFormat]
    public interface IBedAvailabilitySoap
    {
        [OperationContract(Action = BedAvailabilityStandIn.Namespace + "SetBedAvailability")]
        bool SetBedAvailability(string siteID, string name, int beds, string Authorization);

        [OperationContract(Action = BedAvailabilityStandIn.Namespace + "GetBedAvailabilityListJSON")]
        string GetBedAvailabilityListJSON(Guid param_UserID);

        [OperationContract(Action = BedAvailabilityStandIn.Namespace + "GetBedAvailabilityListByProvinceJSON")]
        string GetBedAvailabilityListByProvinceJSON(string param_ProvinceID);
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple,
        IncludeExceptionDetailInFaults = true)]
    public class BedAvailabilityStandIn : IBedAvailabilitySoap
    {
        public const string Namespace = "http://services.hifis.ca/services/";

        /// <summary>
        /// Keeps the beds a shelter has free. HIFIS sends one account ID for all its shelters, so a shelter is its
        /// site ID and name together.
        /// </summary>
        public bool SetBedAvailability(string siteID, string name, int beds, string Authorization)
        {
            if (string.IsNullOrEmpty(siteID) || string.IsNullOrEmpty(name) || string.IsNullOrEmpty(Authorization))
                return false;
            Store.Change(s =>
            {
                var site = s.BedSites.FirstOrDefault(b => b.SiteID == siteID && b.Name == name);
                if (site == null)
                    s.BedSites.Add(site = new BedSite { SiteID = siteID, Name = name });
                site.Beds = beds;
                site.LastUpdated = DateTime.Now;
                return true;
            });
            Store.Log("Beds: {0} / {1}: {2} beds", siteID, name, beds);
            return true;
        }

        /// <summary>Every shelter's published beds (the stand-in knows no users: the same list for any user).</summary>
        public string GetBedAvailabilityListJSON(Guid param_UserID)
        {
            return ToJson(site => true);
        }

        /// <summary>
        /// The shelters of a province. SetBedAvailability sends no province, so the stand-in knows none: an empty
        /// province ID lists every shelter, any other none.
        /// </summary>
        public string GetBedAvailabilityListByProvinceJSON(string param_ProvinceID)
        {
            return ToJson(site => string.IsNullOrEmpty(param_ProvinceID));
        }

        /// <summary>[{"SiteID":..,"Name":..,"Beds":..,"LastUpdated":"2024-01-31T20:15:00"}, ...] by name.</summary>
        private static string ToJson(Func<BedSite, bool> filter)
        {
            var list = Store.Read(s => s.BedSites.Where(filter).OrderBy(b => b.Name).Select(b => new Dictionary<string, object>
            {
                { "SiteID", b.SiteID },
                { "Name", b.Name },
                { "Beds", b.Beds },
                { "LastUpdated", b.LastUpdated.ToString("s") }
            }).ToList());
            return new JavaScriptSerializer().Serialize(list);
        }
    }
}
