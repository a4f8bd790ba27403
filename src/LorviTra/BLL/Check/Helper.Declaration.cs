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
using DataAccessLib;
using DataAccessLib.Models;
using GalaSoft.MvvmLight.Command;

#endregion

namespace LorviTra.BLL.Check
{
    public partial class Helper : IDisposable
    {
    }
}
