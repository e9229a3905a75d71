/*
 * Holds a URL with its nullable favorites count under a nullable id, and treats two instances as
 * the same record whenever their ids match.
 */
using System;
namespace Model
{
    [Serializable]
    public class favorites : ICloneable
    {
        public favorites()
        { }
        #region Model
        public favorites(int? id, string url, int? favorites_count)
        {
            this.id = id;
            this.url = url;
            this.Favorites_count = favorites_count;
        }
        public int? id { get; set; }
        public string url { get; set; }
        public int? Favorites_count { get; set; }

        #endregion Model

        #region ICloneable 成员
        /// <summary>
        /// 对象克隆
        /// </summary>
        /// <returns>克隆的对象</returns>
        public Object Clone()
        {
            return this.MemberwiseClone();
        }
        #endregion

        /// <summary>
        /// 判断对象相等
        /// </summary>
        public override bool Equals(object obj)
        {
            favorites dest = obj as favorites;
            if (dest != null)
            {
                // The lifted == on int? returns true when both ids are null, so two unsaved
                // instances that have no id compare equal.
                if (dest.id == this.id) return true;
            }
            return false;
        }

        /// <summary>
        /// 重载哈希值
        /// </summary>
        public override int GetHashCode()
        {
            // A null id hashes to 0 rather than throwing, which keeps the hash consistent with
            // Equals.
            return id.GetHashCode();
        }
    }
}
