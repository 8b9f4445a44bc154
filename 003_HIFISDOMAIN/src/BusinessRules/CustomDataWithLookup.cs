namespace HIFIS.DOMAIN.BusinessRules
{
    /// <summary>
    /// A custom data value joined with the lookup table row it points at (the lookup table filtering of the custom tables).
    /// </summary>
    /// <typeparam name="TData">The custom data value</typeparam>
    /// <typeparam name="TLookup">The lookup table row</typeparam>
    internal class CustomDataWithLookup<TData, TLookup>
    {
        /// <summary>
        /// Pairs one custom data row with its joined lookup row so the following Any can test both
        /// by name.
        /// </summary>
        public CustomDataWithLookup(TData data, TLookup lookup)
        {
            this.Data = data;
            this.Lookup = lookup;
        }

        public TData Data { get; set; }

        public TLookup Lookup { get; set; }
    }
}
