namespace DAL
{
	/// <summary>
	/// 收藏数
	/// </summary>
	public class favorites:DALHelper<Model.favorites>
	{
		public favorites():base("favorites")
		{

		}
	}
}
