using LorviTra.BLL.Hesab;
using LorviTra.MessagingServices;
using CommonLib;
using DataAccessLib;
using DataAccessLib.Models;
using Microsoft.WindowsAPICodePack.Dialogs;
using MSUP.ProcessRunner;
using System.ServiceModel;
using System.Windows;
using Helper = LorviTra.BLL.Hesab.Helper;

namespace PublicWcfService
{
}
