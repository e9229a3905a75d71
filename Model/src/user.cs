/*
 * Holds a user account: login name, password, email, shop, enable flag, grade, the linked software
 * id and name, a start and end time, a note, a favorites point count and a rev string. The
 * fourteen-argument constructor assigns each parameter to its same-named property in order, and
 * identity for Equals and GetHashCode is the id alone.
 */
using System;
namespace Model
{
    /// <summary>
    /// 用户管理
    /// </summary>
    [Serializable]
    public class user : ICloneable
    {
        public user()
        { }
        #region Model
        /// <summary>
        /// Parameters map one-to-one onto properties, and argument order matters because several
        /// adjacent ones share a type, such as userName, passWord, email and shop, which are all
        /// strings.
        /// </summary>
        public user(int? id, string userName, string passWord, string email, string shop, int? userEnable, int? grade, int? softID, string softName, DateTime? startTime, DateTime? endTime, string mark, int? favoritesPoint, string rev)
        {
            this.id = id;
            this.UserName = userName;
            this.PassWord = passWord;
            this.Email = email;
            this.Shop = shop;
            this.UserEnable = userEnable;
            this.grade = grade;
            this.SoftID = softID;
            this.SoftName = softName;
            this.StartTime = startTime;
            this.EndTime = endTime;
            this.mark = mark;
            this.FavoritesPoint = favoritesPoint;
            this.rev = rev;
        }
        public int? id { get; set; }
        public string UserName { get; set; }
        public string PassWord { get; set; }
        public string Email { get; set; }
        public string Shop { get; set; }
        public int? UserEnable { get; set; }
        public int? grade { get; set; }
        public int? SoftID { get; set; }
        public string SoftName { get; set; }
        public DateTime? StartTime { get; set; }
        /// <summary>
        /// 功能到期日期
        /// </summary>
        public DateTime? EndTime { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string mark { get; set; }
        public int? FavoritesPoint { get; set; }
        public string rev { get; set; }

        #endregion Model

        #region ICloneable 成员
        /// <summary>
        /// 对象克隆
        /// </summary>
        /// <returns>克隆的对象</returns>
        public Object Clone()
        {
            // The clone shares nothing mutable with the source, since the strings are immutable
            // and the remaining fields are nullable value types.
            return this.MemberwiseClone();
        }
        #endregion

        /// <summary>
        /// 判断对象相等
        /// </summary>
        public override bool Equals(object obj)
        {
            user dest = obj as user;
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
