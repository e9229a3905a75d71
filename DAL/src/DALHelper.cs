/*
 * Generic MySQL access to one table whose columns match the public properties of T by name, with
 * id as the key column. Each public method builds SQL from the quoted table name and the property
 * list, then hands it to Run. Run opens a connection for that one call, attaches the parameters
 * and lets a delegate execute the command. Read turns rows into new T objects by property name,
 * and Params binds each property value as @Name, so property order fixes column order in INSERT
 * and UPDATE.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;
using MySqlConnector;
namespace DAL
{
	/// <summary>
	/// 数据访问基类：列即Model的属性，值皆为参数
	/// </summary>
	public class DALHelper<T> where T : new()
	{
		private readonly string table;
		/// <summary>
		/// The same array drives column lists, parameters and row mapping, so every public property
		/// of T needs a column of the same name.
		/// </summary>
		private readonly PropertyInfo[] props = typeof(T).GetProperties();
		public DALHelper(string table)
		{
			// Backticks make the name read as an identifier in every statement built below.
			this.table = "`" + table + "`";
		}
		/// <summary>
		/// 增添记录，id为null时由AUTO_INCREMENT编号
		/// </summary>
		/// <param name="model">数据Model类</param>
		public void Add(T model)
		{
			Run("INSERT INTO " + table + " (" + string.Join(",", props.Select(p => "`" + p.Name + "`")) + ") VALUES (" + string.Join(",", props.Select(p => "@" + p.Name)) + ")", c => c.ExecuteNonQuery(), Params(model));
		}
		/// <summary>
		/// 更新记录
		/// </summary>
		/// <param name="model">数据Model类</param>
		/// <returns>匹配的行数</returns>
		public int Update(T model)
		{
			// Every column, id included, is overwritten from the model, and a null property writes
			// NULL; the row is matched by the @id that Params also supplies.
			return Run("UPDATE " + table + " SET " + string.Join(",", props.Select(p => "`" + p.Name + "`=@" + p.Name)) + " WHERE `id`=@id", c => c.ExecuteNonQuery(), Params(model));
		}
		/// <summary>
		/// 根据主健删除一条数据
		/// </summary>
		/// <param name="id">数据标识</param>
		/// <returns>删除的行数</returns>
		public int Delete(int? id)
		{
			return Run("DELETE FROM " + table + " WHERE `id`=@id", c => c.ExecuteNonQuery(), Id(id));
		}
		/// <summary>
		/// 判断是否存在该记录，根据主健。
		/// </summary>
		/// <param name="id">数据标识</param>
		public bool Exists(int? id)
		{
			return Run("SELECT COUNT(*) FROM " + table + " WHERE `id`=@id", c => Convert.ToInt32(c.ExecuteScalar()), Id(id)) > 0;
		}
		/// <summary>
		/// 获得数据Model实体
		/// </summary>
		/// <param name="id">数据标识</param>
		/// <returns>没有则为null</returns>
		public T GetModel(int? id)
		{
			return Run("SELECT * FROM " + table + " WHERE `id`=@id", Read, Id(id)).FirstOrDefault();
		}
		/// <summary>
		/// 获得数据实体列表，按id排序
		/// </summary>
		public List<T> GetList()
		{
			return Run("SELECT * FROM " + table + " ORDER BY `id`", Read);
		}
		/// <summary>
		/// 获得分页数据实体列表，按id排序
		/// </summary>
		/// <param name="pi">分页参数</param>
		public PageList<T> GetPageList(PageInfo pi)
		{
			PageList<T> list = new PageList<T>();
			// Example: PageIndex 2 and PageSize 2 give LIMIT 2 OFFSET 2, which is rows three and
			// four in id order; RecordCount below comes from a separate query and counts the whole
			// table, not the page.
			list.AddRange(Run("SELECT * FROM " + table + " ORDER BY `id` LIMIT @size OFFSET @offset", Read, new MySqlParameter("@size", pi.PageSize), new MySqlParameter("@offset", (pi.PageIndex - 1) * pi.PageSize)));
			list.RecordCount = Run("SELECT COUNT(*) FROM " + table, c => Convert.ToInt32(c.ExecuteScalar()));
			return list;
		}

		/// <summary>
		/// 在连接串ConnectionString所指的库上执行命令
		/// </summary>
		private static R Run<R>(string sql, Func<MySqlCommand, R> run, params MySqlParameter[] parameters)
		{
			// Each call gets its own connection, and the using blocks close it once run returns,
			// so run must finish reading before it returns, as Read does by building a List.
			using (MySqlConnection conn = new MySqlConnection(ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString))
			using (MySqlCommand cmd = new MySqlCommand(sql, conn))
			{
				conn.Open();
				cmd.Parameters.AddRange(parameters);
				return run(cmd);
			}
		}
		/// <summary>
		/// 读出各行为Model，数据库NULL读作null
		/// </summary>
		private List<T> Read(MySqlCommand cmd)
		{
			List<T> list = new List<T>();
			using (MySqlDataReader reader = cmd.ExecuteReader())
			{
				while (reader.Read())
				{
					T model = new T();
					foreach (PropertyInfo p in props)
					{
						object value = reader[p.Name];
						// A DBNull becomes null, which fits only nullable or reference properties;
						// other values are assigned as the reader returns them, so their runtime
						// types must be assignable to the property types.
						p.SetValue(model, value == DBNull.Value ? null : value);
					}
					list.Add(model);
				}
			}
			return list;
		}
		private MySqlParameter[] Params(T model)
		{
			// A null property is sent as DBNull.Value so that the column receives SQL NULL.
			return props.Select(p => new MySqlParameter("@" + p.Name, p.GetValue(model) ?? DBNull.Value)).ToArray();
		}
		private static MySqlParameter Id(int? id)
		{
			// The cast to object lets ?? fall back to DBNull.Value; a null id then matches no row,
			// since id = NULL is never true in SQL.
			return new MySqlParameter("@id", (object)id ?? DBNull.Value);
		}
	}
}
