/*
 * Keeps one checkout lock per table and record in epm_checkout, owned by the current login.
 * CheckOut takes or confirms the lock, and CheckIn releases it.
 */
using BPM.DataEntity.Common;

namespace BPM.UIProcess.Common
{
    /// <summary>
    /// 前端互斥管理：记录被一个用户签出后，其他用户不能签出
    /// </summary>
    public class i6WinformPubUIP
    {
        public bool CheckOut(string table, string ccode)
        {
            object owner = DbHelper.Scalar("SELECT loginid FROM epm_checkout WHERE tablename=@p0 AND ccode=@p1", table, ccode);
            // An existing lock succeeds only for its holder, so the owner can call CheckOut again
            // and still get true.
            if (owner != null)
            {
                return owner.ToString() == BPMAppInfoEntity.LoginID;
            }
            DbHelper.Execute("INSERT INTO epm_checkout (tablename, ccode, loginid) VALUES (@p0, @p1, @p2)", table, ccode, BPMAppInfoEntity.LoginID);
            return true;
        }

        public void CheckIn(string table, string ccode)
        {
            // Only the current login's lock is removed; a lock held by someone else is left in
            // place.
            DbHelper.Execute("DELETE FROM epm_checkout WHERE tablename=@p0 AND ccode=@p1 AND loginid=@p2", table, ccode, BPMAppInfoEntity.LoginID);
        }
    }
}
