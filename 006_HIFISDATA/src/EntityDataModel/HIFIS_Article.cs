namespace HIFIS.DATA.EntityDataModel
{
    /// <summary>
    /// Not an entity: the code names this type only in a using static directive (Helper) and never reads it
    /// from the context, so it has no DbSet and no table.
    /// </summary>
    public partial class HIFIS_Article
    {
    }
}
