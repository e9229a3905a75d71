/*
 * Describes one software release: the owning software id and name, a URL address, a version string
 * and a release time, all nullable. Cloning copies every field, while Equals and GetHashCode look
 * only at id, so instances act as keys by id in hash-based collections.
 */
using System;
namespace Model
{
    /// <summary>
    /// 软件版本信息
    /// </summary>
    [Serializable]
    public class softversion : ICloneable
    {
        public softversion()
        { }
        #region Model
        public softversion(int? id, int? softID, string softName, string urlAddress, string softVersionChar, DateTime? versionTime)
        {
            this.id = id;
            this.SoftID = softID;
            this.SoftName = softName;
            this.UrlAddress = urlAddress;
            this.SoftVersionChar = softVersionChar;
            this.VersionTime = versionTime;
        }
        public int? id { get; set; }
        public int? SoftID { get; set; }
        public string SoftName { get; set; }
        public string UrlAddress { get; set; }
        public string SoftVersionChar { get; set; }
        public DateTime? VersionTime { get; set; }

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
            softversion dest = obj as softversion;
            if (dest != null)
            {
                // Because only id is compared, a softversion with a different version string or
                // time still equals one with the same id; compare SoftVersionChar or VersionTime
                // directly to tell releases apart.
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
