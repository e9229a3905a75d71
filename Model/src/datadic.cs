/*
 * Holds one system variable as an id plus a nullable integer key and string value. Equality and
 * hashing rest on id alone, so two instances with the same id match however their key and value
 * differ.
 */
using System;
namespace Model
{
    /// <summary>
    /// 系统变量
    /// </summary>
    [Serializable]
    public class datadic : ICloneable
    {
        public datadic()
        { }
        #region Model
        public datadic(int? id, int? key, string value)
        {
            this.id = id;
            this.Key = key;
            this.Value = value;
        }
        public int? id { get; set; }
        public int? Key { get; set; }
        public string Value { get; set; }

        #endregion Model

        #region ICloneable 成员
        /// <summary>
        /// 对象克隆
        /// </summary>
        /// <returns>克隆的对象</returns>
        public Object Clone()
        {
            // A shallow copy is enough here because every field is either a nullable value type or
            // an immutable string.
            return this.MemberwiseClone();
        }
        #endregion

        /// <summary>
        /// 判断对象相等
        /// </summary>
        public override bool Equals(object obj)
        {
            datadic dest = obj as datadic;
            if (dest != null)
            {
                if (dest.id == this.id) return true;
            }
            return false;
        }

        /// <summary>
        /// 重载哈希值
        /// </summary>
        public override int GetHashCode()
        {
            return id.GetHashCode();
        }
    }
}
