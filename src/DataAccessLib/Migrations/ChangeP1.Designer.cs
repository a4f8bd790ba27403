using DataAccessLib;
using System.Data.Entity;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace DataAccessLib.Migrations
{
    public sealed partial class ChangeP1 : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(ChangeP1));

        string IMigrationMetadata.Id
        {
            get { return "202210131421320_ChangeP1"; }
        }

        string IMigrationMetadata.Source
        {
            get { return null; }
        }

        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}
