/*
 * Runs one add, list, update, read-back and delete cycle for each table through the BLL classes,
 * using a shared dynamic helper. Each test supplies one fully filled record, one record with
 * mostly null fields, and a change to apply. That way null handling is checked both on insert and
 * on update.
 */
using System;
using System.Reflection;
using Xunit;
// 测试共用一个库与一个缓存，不并行
[assembly: CollectionBehavior(DisableTestParallelization = true)]
namespace tests
{
	/// <summary>
	/// 每表：增添两条，更新一条并按id读回，列出，删除，之后Exists为false
	/// </summary>
	public class TableTests
	{
		/// <summary>
		/// The time has whole seconds, so it survives a round trip through a DATETIME column
		/// unchanged.
		/// </summary>
		static readonly DateTime day = new DateTime(2026, 12, 13, 8, 30, 0);

		[Fact]
		public void User()
		{
			AddUpdateListDelete(new BLL.user(),
				new Model.user(null, "zhang", "pw", "z@example.com", "north", 1, 2, 7, "进销存", day, day.AddMonths(1), null, 3, null),
				new Model.user(null, "li", null, null, null, null, null, null, null, null, null, "备注", null, "r1"),
				(dynamic u) => { u.EndTime = day.AddYears(1); u.Shop = null; });
		}

		[Fact]
		public void Softversion()
		{
			AddUpdateListDelete(new BLL.softversion(),
				new Model.softversion(null, 7, "进销存", "http://localhost/erp", "2.1.0", day),
				new Model.softversion(null, 8, null, null, "0.9", null),
				(dynamic v) => { v.SoftVersionChar = "2.2.0"; v.VersionTime = null; });
		}

		[Fact]
		public void Syslog()
		{
			AddUpdateListDelete(new BLL.syslog(),
				new Model.syslog(null, 1, "登录", "127.0.0.1", day),
				new Model.syslog(null, null, "no type", null, null),
				(dynamic l) => { l.LogType = 2; l.LogTime = day.AddMinutes(5); });
		}

		[Fact]
		public void Datadic()
		{
			AddUpdateListDelete(new BLL.datadic(),
				new Model.datadic(null, 10, "ten"),
				new Model.datadic(null, null, null),
				(dynamic d) => { d.Value = "十"; d.Key = null; });
		}

		[Fact]
		public void Favorites()
		{
			AddUpdateListDelete(new BLL.favorites(),
				new Model.favorites(null, "http://localhost/a", 4),
				new Model.favorites(null, null, null),
				(dynamic f) => { f.Favorites_count = 5; });
		}

		static void AddUpdateListDelete(dynamic bll, object first, object second, Action<dynamic> change)
		{
			bll.Add((dynamic)first);
			bll.Add((dynamic)second);
			dynamic list = bll.GetList();
			// The two new rows are the last two of the id-ordered list, as long as nothing else
			// writes to the table meanwhile.
			dynamic a = list[list.Count - 2], b = list[list.Count - 1];
			try
			{
				Assert.True(a.id < b.id);
				AssertValues(first, a);
				AssertValues(second, b);
				// change edits a, the model read from the list, and Update writes it back by a's
				// id.
				change(a);
				bll.Update(a);
				AssertValues(a, bll.GetModel(a.id));
				// Rereading b and comparing it with second confirms that the update touched only
				// a's row.
				AssertValues(second, bll.GetModel(b.id));
			}
			finally
			{
				bll.Delete(a.id);
				bll.Delete(b.id);
			}
			Assert.False(bll.Exists(a.id));
			Assert.False(bll.Exists(b.id));
			// After the deletes, GetModel must return null, so no cached copy of the deleted row
			// may remain.
			Assert.Null(bll.GetModel(a.id));
		}

		/// <summary>
		/// 除id外各列相同
		/// </summary>
		static void AssertValues(object expected, object actual)
		{
			// Properties come from expected's type and are read from actual with the same
			// PropertyInfo, so both must be the same type; id is skipped because the database
			// assigns it.
			foreach (PropertyInfo p in expected.GetType().GetProperties())
				if (p.Name != "id")
					Assert.Equal(p.GetValue(expected), p.GetValue(actual));
		}
	}
}
