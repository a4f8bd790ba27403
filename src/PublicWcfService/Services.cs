using LorviTra.BLL.Hesab;
using CommonLib;
using DataAccessLib;
using DataAccessLib.Models;
using System.ServiceModel;
using Helper = LorviTra.BLL.Hesab.Helper;

namespace PublicWcfService
{
}
