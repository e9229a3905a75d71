/*
 * Adds five favorites rows, then checks page 2 of size 2 and a page past the end against the full
 * id-ordered list. The five rows are deleted afterwards whatever the outcome.
 */
using System.Collections.Generic;
using Xunit;
namespace tests
{
	/// <summary>
	/// GetPageList：按id排序的页，及全表记录数
	/// </summary>
	public class PagingTests
	{
		[Fact]
		public void PageTwoAndPagePastTheEnd()
		{
			BLL.favorites favorites = new BLL.favorites();
			for (int i = 1; i <= 5; i++)
				favorites.Add(new Model.favorites(null, "http://localhost/" + i, i));
			List<Model.favorites> all = favorites.GetList();
			try
			{
				PageList<Model.favorites> page = favorites.GetPageList(new PageInfo { PageIndex = 2, PageSize = 2 });
				// Page 2 of size 2 skips two rows and holds the third and fourth; indexing all[2]
				// and all[3] assumes the table started empty.
				Assert.Equal(new[] { all[2].id, all[3].id }, page.ConvertAll(f => f.id));
				Assert.Equal(all.Count, page.RecordCount);

				PageList<Model.favorites> past = favorites.GetPageList(new PageInfo { PageIndex = all.Count + 1, PageSize = 2 });
				Assert.Empty(past);
				Assert.Equal(all.Count, past.RecordCount);
			}
			finally
			{
				// The five added rows have the highest ids, so they are the last five entries of
				// the list.
				foreach (Model.favorites f in all.GetRange(all.Count - 5, 5))
					favorites.Delete(f.id);
			}
		}
	}
}
