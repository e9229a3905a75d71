/*
 * Checks GetModel caching against the live database with EnableCache on. Repeated reads must
 * return the same object until Update or Delete touches the row, and equal ids in different tables
 * must not share entries. Each test removes its rows in finally.
 */
using Xunit;
namespace tests
{
	/// <summary>
	/// EnableCache为true（App.config）时GetModel的缓存
	/// </summary>
	public class CacheTests
	{
		[Fact]
		public void GetModelIsCachedUntilUpdateOrDelete()
		{
			BLL.user users = new BLL.user();
			users.Add(new Model.user { UserName = "cached", mark = "before" });
			int? id = users.GetList().FindLast(u => u.UserName == "cached").id;
			try
			{
				Model.user first = users.GetModel(id);
				// Assert.Same checks reference identity, which only a cache hit gives; two
				// database reads build distinct objects.
				Assert.Same(first, users.GetModel(id));

				Model.user changed = (Model.user)first.Clone();
				changed.mark = "after";
				users.Update(changed);
				Model.user updated = users.GetModel(id);
				Assert.NotSame(first, updated);
				Assert.Equal("after", updated.mark);
			}
			finally
			{
				users.Delete(id);
			}
			// 删除后再读为null，缺的id不进缓存
			Assert.Null(users.GetModel(id));
			Assert.Null(users.GetModel(id));
		}

		[Fact]
		public void TablesKeepTheirKeysApart()
		{
			BLL.user users = new BLL.user();
			BLL.datadic dics = new BLL.datadic();
			users.Add(new Model.user { UserName = "same id" });
			int? id = users.GetList().FindLast(u => u.UserName == "same id").id;
			// The datadic row gets the user's id, so the two cache keys differ only by their table
			// prefix.
			dics.Add(new Model.datadic(id, 1, "same id"));
			try
			{
				Assert.Equal("same id", users.GetModel(id).UserName);
				Assert.Equal(1, dics.GetModel(id).Key);
				// Reading the user again after the datadic read shows its entry was not replaced.
				Assert.Equal("same id", users.GetModel(id).UserName);
			}
			finally
			{
				users.Delete(id);
				dics.Delete(id);
			}
		}
	}
}
