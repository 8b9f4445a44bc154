namespace HIFIS.DOMAIN.BusinessRules
{
    /// <summary>
    /// A custom data value joined with the lookup table row it points at (the lookup table filtering of the custom tables).
    /// </summary>
    /// <typeparam name="TData">The custom data value</typeparam>
    /// <typeparam name="TLookup">The lookup table row</typeparam>
    internal class bv<TData, TLookup>
    {
        public bv(TData cdata, TLookup lkp)
        {
            this.cdata = cdata;
            this.lkp = lkp;
        }

        public TData cdata { get; set; }

        public TLookup lkp { get; set; }
    }
}
