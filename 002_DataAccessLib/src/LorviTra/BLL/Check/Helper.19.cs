#region ref

using System;
using System.CodeDom;
using System.Data.Entity.Core.Mapping;
using System.Runtime.InteropServices.ComTypes;
using System.Security.Cryptography;
using System.Timers;
using System.Windows;
using LorviTra.BLL;
using LorviTra.Models;
using LorviTra.ViewModel;
using LorviTra.ViewModel.ChangeLog;
using DataAccessLib;
using DataAccessLib.BLL;
using DataAccessLib.Models;
using GalaSoft.MvvmLight.Command;
using SolriVel;
using DataAccess = LorviTra.ViewModel.DataAccess;
using Message = DataAccessLib.Models.Message;

#endregion

namespace LorviTra.BLL.Check
{
    public partial class Helper : IDisposable
    {
    }
}
