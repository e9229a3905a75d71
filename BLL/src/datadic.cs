using System.Collections.Generic;
namespace BLL
{
	public class datadic:BLHelper
	{
		private readonly DAL.datadic dal = new DAL.datadic();
		public datadic():base("datadic_")
		{

		}
		/// <summary>
		/// 增添记录
		/// </summary>
		/// <param name="model">数据Model类</param>
		public void Add(Model.datadic model)
		{
			dal.Add(model);
		}
		/// <summary>
		/// 更新记录
		/// </summary>
		/// <param name="model">数据Model类</param>
		public void Update(Model.datadic model)
		{
			// The cached copy is dropped only when at least one row changed; a zero count leaves
			// any cached entry untouched.
			int count = dal.Update(model);
			if(EnableCache && count > 0) 
			{
				// This key must equal the id string GetModel caches under, or the stale copy
				// stays.
				this.RemoveModelCache(model.id); //移除model缓存
			}
		}
		/// <summary>
		/// 根据主健删除一条数据
		/// </summary>
		/// <param name="id">数据标识</param>
		public void Delete(int? id)
		{
			int count = dal.Delete(id);
			if(EnableCache && count > 0) 
			{
				this.RemoveModelCache(id.ToString()); //移除model缓存
			}
		}
		/// <summary>
		/// 判断是否存在该记录，根据主健。
		/// </summary>
		/// <param name="id">数据标识</param>
		/// <returns></returns>
		public bool Exists(int? id)
		{
			return dal.Exists(id);
		}

		/// <summary>
		/// 获得数据Model实体，基于缓存Cache
		/// </summary>
		/// <param name="id">数据标识</param>
		/// <returns></returns>
		public Model.datadic GetModel(int? id)
		{
			Model.datadic model=null;
			if(EnableCache)
			{
				string CacheKey = id.ToString();
				if (GetModelCache(CacheKey) != null)
					model = (Model.datadic)GetModelCache(CacheKey);
				else
				{
					 model=  dal.GetModel(id);
					 // Entries have no expiry, so they last until Update or Delete removes them or
					 // the cache evicts them; writes outside this class leave stale copies.
					 this.TryAddModelCache(CacheKey, model, null, System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
				}
			}
			else
			{
				 model=dal.GetModel(id);
			}
			return model;
		}
		/// <summary>
		/// 获得数据实体列表
		/// </summary>
		/// <returns></returns>
		public List<Model.datadic> GetList()
		{
			return dal.GetList();
		}
		/// <summary>
		/// 获得分页数据实体列表
		/// </summary>
		/// <param name="pi">分页参数</param> 
		/// <returns></returns>
		public PageList<Model.datadic> GetPageList(PageInfo pi)
		{
			return dal.GetPageList(pi);
		}

	}
}
