namespace DAL
{
	/// <summary>
	/// 系统日志
	/// </summary>
	public class syslog:DALHelper<Model.syslog>
	{
		public syslog():base("syslog")
		{

		}
	}
}
