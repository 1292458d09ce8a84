namespace DataTool.DBUtility
{
    /// <summary>
    /// The connection string every data access call opens its connection with. It is read at
    /// each call, so a new value takes effect at once, also for BLL objects made before.
    /// </summary>
    public class PubConstant
    {
        public static string ConnectionString { get; set; }
    }
}
