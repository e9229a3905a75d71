namespace DAL
{
	/// <summary>
	/// 用户管理
	/// </summary>
	public class user:DALHelper<Model.user>
	{
		public user():base("user")
		{

		}
	}
}
