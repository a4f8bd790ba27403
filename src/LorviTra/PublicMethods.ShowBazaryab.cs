using DataAccessLib;
using DataAccessLib.Models;
using LorviTra.Enums;
using System.Linq;

namespace LorviTra
{
    public static partial class PublicMethods
    {
        /// <summary>
        /// Whether the marketer is shown on the printed invoice; false when unset or unparsable.
        /// </summary>
        public static bool ReadShowBazaryabInFactor(DataContext _db, UserM _CurrentUser)
        {
            var _s = _db.UsersSettings.FirstOrDefault(x => x.UserID == _CurrentUser.ID && x.Key == (int)UserSettingsEnums.نمایش_بازاریاب_در_فاکتور)?.Value ?? string.Empty;
            return bool.TryParse(_s, out bool ST) && ST;
        }
        /// <summary>
        /// Whether the marketer is shown on the printed warehouse slip; false when unset or
        /// unparsable.
        /// </summary>
        public static bool ReadShowBazaryabInHavaleh(DataContext _db, UserM _CurrentUser)
        {
            var _s = _db.UsersSettings.FirstOrDefault(x => x.UserID == _CurrentUser.ID && x.Key == (int)UserSettingsEnums.نمایش_بازاریاب_در_حواله)?.Value ?? string.Empty;
            return bool.TryParse(_s, out bool ST) && ST;
        }
    }
}
