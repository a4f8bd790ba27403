namespace DataAccessLib.Migrations
{
    using System.Linq;
    using System.Data.Entity.Migrations;
    using System.CodeDom.Compiler;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed partial class RepaireTriggers : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata {

        private readonly System.Resources.ResourceManager Resources;
        
        public override void Up()
        {
            Sql(trgPaymentKindAccUpOrDel_Up, false);
            Sql(trgCustomerAccUpOrDel_Up, false);
            Sql(trgPaymentKindAccAfterIns_Up, false);
            Sql(trgSejamAfterInsertMalekAcc_Up, false);
            Sql(trgSejamAfterInsertKaleskoAcc_Up, false);
            Sql(trgGoodEnterMinAfterIns_Up, false);
            Sql(trgMinusCustomerChequesUpOrDel_Up, false);
            Sql(trgMinusPaymentKindAccAfterUp, false);

            CommonMethods.DropAllMyTriggers().ToList().ForEach(a => this.Sql(a));
            CommonMethods.CreateAllMyTriggers().ToList().ForEach(a => this.Sql(a));
            Sql(string.Format(PublicClass.Querys.trgBankPayments, ""), false);
            Sql(PublicClass.Querys.updateD046, false);
            Sql(PublicClass.Querys.updateD055, false);
        }
        
        public override void Down()
        {
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id {
            get { return "201812230748119_RepaireTriggers"; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source {
            get { return null; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target {
            get { return Resources.GetString("Target"); }
        }
        
        public RepaireTriggers()
        {
            Resources = new System.Resources.ResourceManager(typeof(RepaireTriggers));
        }
    }
}
