/*
 * Console walkthrough of the BLL layer against a live database. It adds a software version and two
 * users, reads one user twice by id, updates a cloned copy, fetches a one-row page and deletes a
 * user. Because ids are assigned by the database, each new record is found after Add by searching
 * GetList on its fields.
 */
using System;
namespace example
{
	/// <summary>
	/// 示例：经BLL增添软件版本与用户，读取（缓存）、更新、分页、删除
	/// </summary>
	class Program
	{
		static void Main()
		{
			BLL.softversion versions = new BLL.softversion();
			BLL.user users = new BLL.user();
			DateTime today = DateTime.Today;

			versions.Add(new Model.softversion(null, 7, "进销存", "http://localhost/erp", "2.1.0", today));
			// FindLast takes the match with the highest id, because GetList is ordered by id, so
			// rows left by earlier runs with SoftID 7 are passed over.
			Model.softversion version = versions.GetList().FindLast(v => v.SoftID == 7);
			Console.WriteLine("added software version: id {0}, {1} {2}", version.id, version.SoftName, version.SoftVersionChar);

			users.Add(new Model.user(null, "zhang", "pw1", "zhang@example.com", "north", 1, 1, version.SoftID, version.SoftName, today, today.AddMonths(1), null, 0, null));
			users.Add(new Model.user(null, "li", "pw2", "li@example.com", "south", 1, 2, version.SoftID, version.SoftName, today, today.AddMonths(3), "trial", 5, null));
			Model.user zhang = users.GetList().FindLast(u => u.UserName == "zhang");
			Model.user li = users.GetList().FindLast(u => u.UserName == "li");
			Console.WriteLine("added users: {0} (id {1}) and {2} (id {3}) of {4}", zhang.UserName, zhang.id, li.UserName, li.id, zhang.SoftName);

			Model.user first = users.GetModel(zhang.id);
			Model.user second = users.GetModel(zhang.id);
			// ReferenceEquals prints true only when the second GetModel returned the very object
			// from the first read, that is, a cache hit.
			Console.WriteLine("read user {0}: {1}, EndTime {2:yyyy-MM-dd}; read again from the cache: {3}", first.id, first.UserName, first.EndTime, ReferenceEquals(first, second));

			// The clone is changed instead of first, so the object held by the cache is not
			// altered before Update runs.
			Model.user changed = (Model.user)first.Clone();
			changed.EndTime = today.AddYears(1);
			users.Update(changed);
			Console.WriteLine("changed EndTime, read again: {0:yyyy-MM-dd}", users.GetModel(zhang.id).EndTime);

			// PageIndex 1 with PageSize 1 means offset 0, the user with the lowest id, while
			// RecordCount counts every user row.
			PageList<Model.user> page = users.GetPageList(new PageInfo { PageIndex = 1, PageSize = 1 });
			Console.WriteLine("page 1 of size 1: {0} user ({1}, id {2}), RecordCount {3}", page.Count, page[0].UserName, page[0].id, page.RecordCount);

			users.Delete(li.id);
			Console.WriteLine("deleted user {0}; Exists: {1}", li.id, users.Exists(li.id));
		}
	}
}
