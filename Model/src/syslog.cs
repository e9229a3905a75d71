/*
 * Carries one log entry (its type code, text, IP string and time), with identity defined by id
 * alone for both Equals and GetHashCode.
 */
using System;
namespace Model
{
    /// <summary>
    /// 系统日志
    /// </summary>
    [Serializable]
    public class syslog : ICloneable
    {
        public syslog()
        { }
        #region Model
        public syslog(int? id, int? logType, string logContent, string iP, DateTime? logTime)
        {
            this.id = id;
            this.LogType = logType;
            this.LogContent = logContent;
            this.IP = iP;
            this.LogTime = logTime;
        }
        public int? id { get; set; }
        public int? LogType { get; set; }
        public string LogContent { get; set; }
        public string IP { get; set; }
        public DateTime? LogTime { get; set; }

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
            // The as cast yields null for a null or non-syslog argument, which falls through to
            // false instead of throwing.
            syslog dest = obj as syslog;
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
            // Since the hash comes from a settable id, changing id while the instance sits in a
            // HashSet or is used as a Dictionary key leaves it filed under the old hash, where
            // lookups can no longer find it.
            return id.GetHashCode();
        }
    }
}
