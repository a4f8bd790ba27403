/*
 * Keeps per-user preferences as text rows in UsersSettings, each found by user ID and an
 * EnumKeyUserSetting key, plus an Index when the setting differs by TypeMojudiat. Every setter
 * finds the row, adds a new one if none exists or reloads the existing one from the database,
 * writes the string value, then saves. Every reader parses the stored string and falls back to a
 * fixed default when the row is missing or cannot be parsed. Booleans are stored with ToString,
 * colors as #AARRGGBB hex and view indexes as decimal integers.
 */
using DataAccessLib;
using DataAccessLib.Models;
using System;
using System.Linq;
using System.Windows.Media;

namespace LorviTra
{
	public static partial class PublicMethods
	{
		#region فعال و غیر فعال کردن بازیابی اسناد فروش
		public static void SetEnableBazaryabForush(bool _value, TypeMojudiat typeMojudiat, DataContext _db, UserM _CurrentUser)
		{
			// Matching on Index as well as Key gives each TypeMojudiat its own row for the same
			// key.
			UserSettingM sett = _db.UsersSettings.FirstOrDefault(st => st.UserID == _CurrentUser.ID && st.Key == (int)EnumKeyUserSetting.بازیابسنادفروش && st.Index == (int)typeMojudiat);
			if (sett == null)
			{
				sett = new UserSettingM() { Key = (int)EnumKeyUserSetting.بازیابسنادفروش, Description = "نمایش اسناد فعال در فروش کامل", ID = Guid.NewGuid(), Index = (int)typeMojudiat, UserID = _CurrentUser.ID };
				_db.UsersSettings.Add(sett);
			}
			else
				_db.Entry(sett).Reload();

			// Stored as "True" or "False", the form that bool.TryParse accepts back.
			sett.Value = _value.ToString();

			// The overload takes the current user's ID, or 0 when the user is null.
			_db.SaveChanges(_CurrentUser?.ID ?? 0);
		}
		#endregion

		#region خواندن وضعیت پالت رنگی از تنظیمات کاربر
		public static Color ReadAccentPalette(DataContext _db, UserM _CurrentUser)
		{
			Color color = Colors.Lime;

			// A missing row or a null Value both become an empty string, so the default is kept.
			var setting = _db.UsersSettings.FirstOrDefault(st => st.UserID == _CurrentUser.ID && st.Key == (int)EnumKeyUserSetting.کاربرپالتاکسنت)?.Value ?? string.Empty;

			if (!string.IsNullOrWhiteSpace(setting))
			{
				try
				{
					// Parses strings such as "#FF00FF00" or named colors. A string it cannot parse
					// throws, and the catch restores the default.
					color = (Color)ColorConverter.ConvertFromString(setting);
				}
				catch (Exception)
				{
					color = Colors.Lime;
				}
			}
			return color;
		}
		#endregion

		#region ذخیره پالت رنگی در تنظیمات کاربر
		public static void SetAccentPalette(Color _Value, DataContext _db, UserM _CurrentUser)
		{
			UserSettingM sett = _db.UsersSettings.FirstOrDefault(st => st.UserID == _CurrentUser.ID && st.Key == (int)EnumKeyUserSetting.کاربرپالتاکسنت);
			if (sett == null)
			{
				// Index is -1 because this setting is not split by form type, and the lookup above
				// does not filter on Index.
				sett = new UserSettingM() { Key = (int)EnumKeyUserSetting.کاربرپالتاکسنت, Description = "پالت رنگی در سربرگ پنل", ID = Guid.NewGuid(), Index = -1, UserID = _CurrentUser.ID };
				_db.UsersSettings.Add(sett);
			}
			else
				_db.Entry(sett).Reload();

			// Builds #AARRGGBB with two uppercase hex digits per channel. For example, opaque red
			// (A=255, R=255, G=0, B=0) becomes "#FFFF0000", which ReadAccentPalette can parse
			// back.
			sett.Value = "#" + _Value.A.ToString("X2") + _Value.R.ToString("X2") + _Value.G.ToString("X2") + _Value.B.ToString("X2");

			_db.SaveChanges(_CurrentUser?.ID ?? 0);
		}
		#endregion

		#region خواندن وضعیت پالت رنگی از تنظیمات کاربر
		public static Color ReadPrimaryPalette(DataContext _db, UserM _CurrentUser)
		{
			// Same pattern as ReadAccentPalette, but reads the primary key and defaults to purple
			// instead of lime.
			Color color = Colors.Purple;

			var setting = _db.UsersSettings.FirstOrDefault(st => st.UserID == _CurrentUser.ID && st.Key == (int)EnumKeyUserSetting.کاربرپالتاصلی)?.Value ?? string.Empty;

			if (!string.IsNullOrWhiteSpace(setting))
			{
				try
				{
					color = (Color)ColorConverter.ConvertFromString(setting);
				}
				catch (Exception)
				{
					color = Colors.Purple;
				}
			}
			return color;
		}
		#endregion

		#region ذخیره پالت رنگی در تنظیمات کاربر
		public static void SetPrimaryPalette(Color _Value, DataContext _db, UserM _CurrentUser)
		{
			UserSettingM sett = _db.UsersSettings.FirstOrDefault(st => st.UserID == _CurrentUser.ID && st.Key == (int)EnumKeyUserSetting.کاربرپالتاصلی);
			if (sett == null)
			{
				sett = new UserSettingM() { Key = (int)EnumKeyUserSetting.کاربرپالتاصلی, Description = "پالت رنگی در پس زمینه نوار", ID = Guid.NewGuid(), Index = -1, UserID = _CurrentUser.ID };
				_db.UsersSettings.Add(sett);
			}
			else
				_db.Entry(sett).Reload();

			sett.Value = "#" + _Value.A.ToString("X2") + _Value.R.ToString("X2") + _Value.G.ToString("X2") + _Value.B.ToString("X2");

			_db.SaveChanges(_CurrentUser?.ID ?? 0);
		}
		#endregion

		#region خواندن وضعیت تم تیره از تنظیمات کاربر
		public static bool ReadIsDarkPalette(DataContext _db, UserM _CurrentUser)
		{
			UserSettingM sett = _db.UsersSettings.FirstOrDefault(st => st.UserID == _CurrentUser.ID && st.Key == (int)EnumKeyUserSetting.کاربرعکس);
			bool res;
			// A missing row or a value that is not a boolean both read as false, so the light
			// theme is the default.
			if (sett == null || !bool.TryParse(sett.Value, out res))
				return false;
			else
				return res;
		}
		#endregion

		#region ذخیره وضعیت تم تیره در تنظیمات کاربر
		public static void SetIsDarkPalette(bool _State, DataContext _db, UserM _CurrentUser)
		{
			UserSettingM sett = _db.UsersSettings.FirstOrDefault(st => st.UserID == _CurrentUser.ID && st.Key == (int)EnumKeyUserSetting.کاربرعکس);
			if (sett == null)
			{
				sett = new UserSettingM() { Key = (int)EnumKeyUserSetting.کاربرعکس, Description = "تم تیره", ID = Guid.NewGuid(), Index = -1, UserID = _CurrentUser.ID };
				_db.UsersSettings.Add(sett);
			}
			else
				_db.Entry(sett).Reload();

			sett.Value = _State.ToString();

			_db.SaveChanges(_CurrentUser?.ID ?? 0);
		}
		#endregion

		#region خواندن نمای پیشفرض فرم از تنظیمات کاربر
		public static int ReadDefaultViewIndex(DataContext _db, TypeMojudiat _FormType, UserM _CurrentUser)
		{
			UserSettingM sett = _db.UsersSettings.FirstOrDefault(st => st.UserID == _CurrentUser.ID && st.Key == (int)EnumKeyUserSetting.کاربرنماپیش_فرماهیت && st.Index == (int)_FormType);
			int res;
			// A missing row or a non-integer value falls back to a per-form default instead of
			// throwing.
			if (sett == null || !int.TryParse(sett.Value, out res))
			{
				if (_FormType != TypeMojudiat.ForushKhati)
					return 0;
				else //در فروش خطی تنظیم نمایش پیشفرض جستجوی سریع بودضمنا گزینه ی جستجو در پایه در نسخه های قبل حدود 790 وجود نداشت
					return 2;
			}
			else
				return res;
		}
		#endregion

		#region ذخیره نمای پیشفرض فرم در تنظیمات کاربر
		public static void SetDefaultViewIndex(int _index, DataContext _db, TypeMojudiat _FormType, UserM _CurrentUser)
		{
			UserSettingM sett = _db.UsersSettings.FirstOrDefault(st => st.UserID == _CurrentUser.ID && st.Key == (int)EnumKeyUserSetting.کاربرنماپیش_فرماهیت && st.Index == (int)_FormType);
			if (sett == null)
			{
				// Index holds the form type, so every form keeps its own default view. The
				// Description text is the same for every form type.
				sett = new UserSettingM() { Key = (int)EnumKeyUserSetting.کاربرنماپیش_فرماهیت, Description = "نمای پیشفرض فرم فاکتور", ID = Guid.NewGuid(), Index = (int)_FormType, UserID = _CurrentUser.ID };
				_db.UsersSettings.Add(sett);
			}
			else
				_db.Entry(sett).Reload();

			// The index is stored as its decimal string and parsed with int.TryParse by
			// ReadDefaultViewIndex.
			sett.Value = _index.ToString();

			_db.SaveChanges(_CurrentUser?.ID ?? 0);
		}
		#endregion
	}
}
