/*
 * Keeps model objects in the ASP.NET runtime cache under keys made of a per-table prefix plus a
 * data key, so tables whose rows share an id never share an entry. Subclasses read, add and remove
 * entries through the protected methods, which do not check EnableCache themselves.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Caching;
namespace BLL
{
	/// <summary>
	/// Model缓存基类，各表的键以前缀区分
	/// </summary>
	public class BLHelper
	{
		private readonly string prefix;
		public BLHelper(string prefix)
		{
			this.prefix = prefix;
		}
		/// <summary>
		/// 是否启用缓存，取自appSettings的EnableCache
		/// </summary>
		public bool EnableCache
		{
			// The comparison is ordinal and case-sensitive, so a missing setting (null) or "True"
			// leaves caching off.
			get { return ConfigurationManager.AppSettings["EnableCache"] == "true"; }
		}
		/// <summary>
		/// 读取model缓存
		/// </summary>
		/// <param name="key">数据标识</param>
		/// <returns>缓存的model，没有则为null</returns>
		protected object GetModelCache(string key)
		{
			return HttpRuntime.Cache[prefix + key];
		}
		/// <summary>
		/// 添加model缓存，已有则保留原项；model为null时不缓存
		/// </summary>
		protected void TryAddModelCache(string key, object model, CacheDependency dependencies, DateTime absoluteExpiration, TimeSpan slidingExpiration, CacheItemPriority priority, CacheItemRemovedCallback onRemoveCallback)
		{
			// Cache.Add rejects a null value, and skipping it means a missing row leaves no entry,
			// so a later read goes back to the source.
			if (model != null)
				HttpRuntime.Cache.Add(prefix + key, model, dependencies, absoluteExpiration, slidingExpiration, priority, onRemoveCallback);
		}
		/// <summary>
		/// 移除model缓存
		/// </summary>
		/// <param name="key">数据标识</param>
		protected void RemoveModelCache(object key)
		{
			// The key is an object, so concatenation uses its string form; an int 5 and the text
			// "5" give the same cache key.
			HttpRuntime.Cache.Remove(prefix + key);
		}
	}
}
