namespace DAL
{
	/// <summary>
	/// 系统变量
	/// </summary>
	public class datadic:DALHelper<Model.datadic>
	{
		public datadic():base("datadic")
		{

		}
	}
}
