namespace HIFIS.DOMAIN.ca.hifis.services {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void GetBedAvailabilityListByProvinceJSONCompletedEventHandler(object sender, GetBedAvailabilityListByProvinceJSONCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void GetBedAvailabilityListJSONCompletedEventHandler(object sender, GetBedAvailabilityListJSONCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    public delegate void SetBedAvailabilityCompletedEventHandler(object sender, SetBedAvailabilityCompletedEventArgs e);
}
