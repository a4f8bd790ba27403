/*
 * Saves user accounts and checks logins against hashed passwords. SaveChanges tells a new user
 * from an edited one by whether the context already tracks the entity, rejects a user name held by
 * another user, rewrites the POS invoice access settings when a list is given, and saves in a
 * transaction that is rolled back on failure. FindUser hashes the entered password the same way so
 * it can be compared with the stored value.
 */
using DataAccessLib.Models;
using DataAccessLib;

using System;
using System.Collections.Generic;
using System.Linq;

namespace LorviTra.BLL.Users
{
    public class Helper
    {
        /// <summary>
        /// Each tuple becomes one setting row: Item1 is the Index, Item2 the Description, and Item3
        /// and Item4 are joined as Value, so (0, 5, 1, 2) gives Index 0, Description "5" and Value
        /// "1,2". A null list leaves existing settings untouched.
        /// </summary>
        public bool SaveChanges(UserM _UserInfo, DataContext _db, out string _Error, UserM _CurrentUser, List<Tuple<int, int, int, int>> _mobileFactorAccessModes)
        {
            if (_db.Entry(_UserInfo).State == System.Data.Entity.EntityState.Detached)
            {
                // The duplicate check runs before any transaction opens and returns false with a
                // fixed message.
                if (_db.Users.Count(x => x.UserName == _UserInfo.UserName) > 0)
                {
                    _Error = "تکراری";
                    return false;
                }

                using (var trans = _db.Database.BeginTransaction())
                {
                    if (_mobileFactorAccessModes != null)
                    {
                        // A new user has no saved ID yet, so the settings link through the User
                        // navigation instead of UserID.
                        _db.UsersSettings.AddRange(_mobileFactorAccessModes.Select(s1 => new UserSettingM() { Key = (int)DataAccessLib.Models.KeyValue.UserSettingKey.PosFactorAccessMode, Index = s1.Item1, Description = s1.Item2.ToString(), ID = Guid.NewGuid(), User = _UserInfo, Value = $"{s1.Item3},{s1.Item4}" }));
                    }

                    _UserInfo.Password = CommonLib.HashHelper.HashString(_UserInfo.Password);

                    try
                    {
                        _db.Users.Add(_UserInfo);
                        _db.SaveChanges(_CurrentUser?.ID ?? 0);
                        trans.Commit();
                        _Error = string.Empty;
                        return true;
                    }
                    catch (Exception ex)
                    {
                        _db.RejectChanges(trans);
                        _Error = ex.Message;
                        return false;
                    }
                }
            }
            //Update
            else
            {
                // Excluding the user's own ID lets an edit that keeps the same name pass.
                if (_db.Users.Count(x => x.UserName == _UserInfo.UserName && x.ID != _UserInfo.ID) > 0)
                {
                    _Error = "تکراری";
                    return false;
                }

                using (var trans = _db.Database.BeginTransaction())
                {
                    if (_mobileFactorAccessModes != null)
                    {
                        // Old access rows for this user are removed before the new ones are added,
                        // so the list replaces them rather than appending.
                        _db.UsersSettings.RemoveRange(_db.UsersSettings.Where(x => x.Key == (int)DataAccessLib.Models.KeyValue.UserSettingKey.PosFactorAccessMode && x.UserID == _UserInfo.ID));
                        _db.UsersSettings.AddRange(_mobileFactorAccessModes.Select(s1 => new UserSettingM() { Key = (int)DataAccessLib.Models.KeyValue.UserSettingKey.PosFactorAccessMode, Index = s1.Item1, Description = s1.Item2.ToString(), ID = Guid.NewGuid(), UserID = _UserInfo.ID, Value = $"{s1.Item3},{s1.Item4}" }));
                    }


                    // The stored password is already a hash; hashing only when the value changed
                    // keeps an unchanged password from being hashed twice.
                    if (!Equals(_db.Entry(_UserInfo).OriginalValues["Password"],
                        _db.Entry(_UserInfo).CurrentValues["Password"]))
                    {
                        _UserInfo.Password = CommonLib.HashHelper.HashString(_UserInfo.Password);
                    }

                    try
                    {
                        _db.SaveChanges(_CurrentUser?.ID ?? 0);
                        trans.Commit();
                        _Error = string.Empty;
                        return true;
                    }
                    catch (Exception ex)
                    {
                        _db.RejectChanges(trans);
                        _Error = ex.Message;
                        return false;
                    }
                }
            }
        }

        public UserM FindUser(string _UserName, string _Password, DataContext _db)
        {
            _Password = CommonLib.HashHelper.HashString(_Password);
            // Returns null when no user matches both the name and the hash.
            return _db.Users.FirstOrDefault(x => x.UserName == _UserName && x.Password == _Password);
        }
    }
}
