using System.Collections.Generic;
/// <summary>
/// 分页参数
/// </summary>
public class PageInfo
{
    /// <summary>
    /// 页码，从1开始
    /// </summary>
    public int PageIndex { get; set; }
    /// <summary>
    /// 每页记录数
    /// </summary>
    public int PageSize { get; set; }
}
/// <summary>
/// 分页数据实体列表：本页的记录，及全表的记录数
/// </summary>
public class PageList<T> : List<T>
{
    /// <summary>
    /// 全表的记录数
    /// </summary>
    public int RecordCount { get; set; }
}
