/*
 * Binds the DALHelper table operations to the softversion table and model.
 */
namespace DAL
{
	/// <summary>
	/// 软件版本信息
	/// </summary>
	public class softversion:DALHelper<Model.softversion>
	{
		public softversion():base("softversion")
		{

		}
	}
}
