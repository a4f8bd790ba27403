/*
 * Adds 94 nullable string columns to the dbo.Kala table and removes them again on rollback. Up
 * adds them in four runs. The first is FormulTolid, then twelve Fal/Eng/Intro name triplets each
 * tagged by a suffix, then TarifGroup with 28 prefixed variants, and last 28 prefixed Tarif
 * columns. Down drops the same columns in exactly the reverse order, so Up followed by Down leaves
 * the table's column set as it was. Nothing here reads or writes row data; it only describes
 * schema operations for the Entity Framework migrator to run.
 */
namespace DataAccessLib.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddFormulTolidNameKala : DbMigration
    {
        /// <summary>
        /// Each AddColumn only records an operation, and the migrator turns the recorded list into
        /// SQL after Up returns. No column is given nullable: false or a default value, so each one
        /// is created nullable and every existing Kala row gets NULL in it. That is what lets this
        /// migration succeed on a table that already holds data.
        /// </summary>
        public override void Up()
        {
            // FormulTolid is the only column here that does not belong to a group. With a
            // 500-character limit, a longer value cannot be stored in it.
            AddColumn("dbo.Kala", "FormulTolid", c => c.String(maxLength: 500));
            // From here to the Pisr triplet, columns come in groups of three that share a suffix
            // (Ard, Por, Act and so on), ordered Fal, Eng, Intro within each group, and all capped
            // at 500. Adding another suffix means adding its three lines here and the three
            // matching drops in Down, in reverse order.
            AddColumn("dbo.Kala", "FalNameKalaArd", c => c.String(maxLength: 500));
            AddColumn("dbo.Kala", "EngNameKalaArd", c => c.String(maxLength: 500));
            AddColumn("dbo.Kala", "IntroNameKalaArd", c => c.String(maxLength: 500));
            AddColumn("dbo.Kala", "FalNameKalaPor", c => c.String(maxLength: 500));
            AddColumn("dbo.Kala", "EngNameKalaPor", c => c.String(maxLength: 500));
            AddColumn("dbo.Kala", "IntroNameKalaPor", c => c.String(maxLength: 500));
            AddColumn("dbo.Kala", "FalNameKalaAct", c => c.String(maxLength: 500));
            AddColumn("dbo.Kala", "EngNameKalaAct", c => c.String(maxLength: 500));
            AddColumn("dbo.Kala", "IntroNameKalaAct", c => c.String(maxLength: 500));
            AddColumn("dbo.Kala", "FalNameKalaSatr", c => c.String(maxLength: 500));
            AddColumn("dbo.Kala", "EngNameKalaSatr", c => c.String(maxLength: 500));
            AddColumn("dbo.Kala", "IntroNameKalaSatr", c => c.String(maxLength: 500));
            AddColumn("dbo.Kala", "FalNameKalaFalg", c => c.String(maxLength: 500));
            AddColumn("dbo.Kala", "EngNameKalaFalg", c => c.String(maxLength: 500));
            AddColumn("dbo.Kala", "IntroNameKalaFalg", c => c.String(maxLength: 500));
            AddColumn("dbo.Kala", "FalNameKalaEftt", c => c.String(maxLength: 500));
            AddColumn("dbo.Kala", "EngNameKalaEftt", c => c.String(maxLength: 500));
            AddColumn("dbo.Kala", "IntroNameKalaEftt", c => c.String(maxLength: 500));
            AddColumn("dbo.Kala", "FalNameKalaMont", c => c.String(maxLength: 500));
            AddColumn("dbo.Kala", "EngNameKalaMont", c => c.String(maxLength: 500));
            AddColumn("dbo.Kala", "IntroNameKalaMont", c => c.String(maxLength: 500));
            AddColumn("dbo.Kala", "FalNameKalaLavz", c => c.String(maxLength: 500));
            AddColumn("dbo.Kala", "EngNameKalaLavz", c => c.String(maxLength: 500));
            AddColumn("dbo.Kala", "IntroNameKalaLavz", c => c.String(maxLength: 500));
            AddColumn("dbo.Kala", "FalNameKalaBetl", c => c.String(maxLength: 500));
            AddColumn("dbo.Kala", "EngNameKalaBetl", c => c.String(maxLength: 500));
            AddColumn("dbo.Kala", "IntroNameKalaBetl", c => c.String(maxLength: 500));
            AddColumn("dbo.Kala", "FalNameKalaPola", c => c.String(maxLength: 500));
            AddColumn("dbo.Kala", "EngNameKalaPola", c => c.String(maxLength: 500));
            AddColumn("dbo.Kala", "IntroNameKalaPola", c => c.String(maxLength: 500));
            AddColumn("dbo.Kala", "FalNameKalaFind", c => c.String(maxLength: 500));
            AddColumn("dbo.Kala", "EngNameKalaFind", c => c.String(maxLength: 500));
            AddColumn("dbo.Kala", "IntroNameKalaFind", c => c.String(maxLength: 500));
            AddColumn("dbo.Kala", "FalNameKalaPisr", c => c.String(maxLength: 500));
            AddColumn("dbo.Kala", "EngNameKalaPisr", c => c.String(maxLength: 500));
            AddColumn("dbo.Kala", "IntroNameKalaPisr", c => c.String(maxLength: 500));
            // TarifGroup has no prefix and is followed by 28 prefixed copies. Their limits are not
            // uniform: most allow 300 characters, but some, such as FrsTarifGroup and
            // MntTarifGroup, allow only 100. Code that writes these columns must therefore respect
            // each column's own limit rather than one shared value.
            AddColumn("dbo.Kala", "TarifGroup", c => c.String(maxLength: 300));
            AddColumn("dbo.Kala", "EngTarifGroup", c => c.String(maxLength: 300));
            AddColumn("dbo.Kala", "ArbTarifGroup", c => c.String(maxLength: 300));
            AddColumn("dbo.Kala", "PorTarifGroup", c => c.String(maxLength: 300));
            AddColumn("dbo.Kala", "EfaTarifGroup", c => c.String(maxLength: 300));
            AddColumn("dbo.Kala", "AcsTarifGroup", c => c.String(maxLength: 300));
            AddColumn("dbo.Kala", "FrsTarifGroup", c => c.String(maxLength: 100));
            AddColumn("dbo.Kala", "LatTarifGroup", c => c.String(maxLength: 300));
            AddColumn("dbo.Kala", "MntTarifGroup", c => c.String(maxLength: 100));
            AddColumn("dbo.Kala", "RusTarifGroup", c => c.String(maxLength: 300));
            AddColumn("dbo.Kala", "TrkTarifGroup", c => c.String(maxLength: 300));
            AddColumn("dbo.Kala", "LavTarifGroup", c => c.String(maxLength: 300));
            AddColumn("dbo.Kala", "BltTarifGroup", c => c.String(maxLength: 100));
            AddColumn("dbo.Kala", "PolTarifGroup", c => c.String(maxLength: 100));
            AddColumn("dbo.Kala", "FndTarifGroup", c => c.String(maxLength: 300));
            AddColumn("dbo.Kala", "PsrTarifGroup", c => c.String(maxLength: 300));
            AddColumn("dbo.Kala", "AngTarifGroup", c => c.String(maxLength: 300));
            AddColumn("dbo.Kala", "DwnTarifGroup", c => c.String(maxLength: 100));
            AddColumn("dbo.Kala", "FizTarifGroup", c => c.String(maxLength: 100));
            AddColumn("dbo.Kala", "JplTarifGroup", c => c.String(maxLength: 300));
            AddColumn("dbo.Kala", "KorTarifGroup", c => c.String(maxLength: 300));
            AddColumn("dbo.Kala", "KozTarifGroup", c => c.String(maxLength: 100));
            AddColumn("dbo.Kala", "MccTarifGroup", c => c.String(maxLength: 300));
            AddColumn("dbo.Kala", "OzbTarifGroup", c => c.String(maxLength: 300));
            AddColumn("dbo.Kala", "SswTarifGroup", c => c.String(maxLength: 300));
            AddColumn("dbo.Kala", "SwdTarifGroup", c => c.String(maxLength: 100));
            AddColumn("dbo.Kala", "SwsTarifGroup", c => c.String(maxLength: 300));
            AddColumn("dbo.Kala", "SwtTarifGroup", c => c.String(maxLength: 100));
            AddColumn("dbo.Kala", "UkrTarifGroup", c => c.String(maxLength: 300));
            // The Tarif run uses the same 28 prefixes in the same order as the TarifGroup run but
            // has no unprefixed column. A prefix's limit here need not match its TarifGroup limit:
            // EfaTarifGroup allows 300 characters while EfaTarif allows 100, and MntTarifGroup
            // allows 100 while MntTarif allows 300.
            AddColumn("dbo.Kala", "EngTarif", c => c.String(maxLength: 300));
            AddColumn("dbo.Kala", "ArbTarif", c => c.String(maxLength: 300));
            AddColumn("dbo.Kala", "PorTarif", c => c.String(maxLength: 300));
            AddColumn("dbo.Kala", "EfaTarif", c => c.String(maxLength: 100));
            AddColumn("dbo.Kala", "AcsTarif", c => c.String(maxLength: 300));
            AddColumn("dbo.Kala", "FrsTarif", c => c.String(maxLength: 100));
            AddColumn("dbo.Kala", "LatTarif", c => c.String(maxLength: 300));
            AddColumn("dbo.Kala", "MntTarif", c => c.String(maxLength: 300));
            AddColumn("dbo.Kala", "RusTarif", c => c.String(maxLength: 300));
            AddColumn("dbo.Kala", "TrkTarif", c => c.String(maxLength: 300));
            AddColumn("dbo.Kala", "LavTarif", c => c.String(maxLength: 300));
            AddColumn("dbo.Kala", "BltTarif", c => c.String(maxLength: 100));
            AddColumn("dbo.Kala", "PolTarif", c => c.String(maxLength: 300));
            AddColumn("dbo.Kala", "FndTarif", c => c.String(maxLength: 300));
            AddColumn("dbo.Kala", "PsrTarif", c => c.String(maxLength: 100));
            AddColumn("dbo.Kala", "AngTarif", c => c.String(maxLength: 300));
            AddColumn("dbo.Kala", "DwnTarif", c => c.String(maxLength: 300));
            AddColumn("dbo.Kala", "FizTarif", c => c.String(maxLength: 300));
            AddColumn("dbo.Kala", "JplTarif", c => c.String(maxLength: 100));
            AddColumn("dbo.Kala", "KorTarif", c => c.String(maxLength: 100));
            AddColumn("dbo.Kala", "KozTarif", c => c.String(maxLength: 100));
            AddColumn("dbo.Kala", "MccTarif", c => c.String(maxLength: 300));
            AddColumn("dbo.Kala", "OzbTarif", c => c.String(maxLength: 300));
            AddColumn("dbo.Kala", "SswTarif", c => c.String(maxLength: 100));
            AddColumn("dbo.Kala", "SwdTarif", c => c.String(maxLength: 100));
            AddColumn("dbo.Kala", "SwsTarif", c => c.String(maxLength: 100));
            AddColumn("dbo.Kala", "SwtTarif", c => c.String(maxLength: 300));
            // If the lengths declared on the matching entity properties differ from the ones in
            // this method, Entity Framework treats the model as changed. It will then scaffold
            // AlterColumn calls into the next migration, so the two must be kept in step.
            AddColumn("dbo.Kala", "UkrTarif", c => c.String(maxLength: 300));
        }
        
        /// <summary>
        /// Down undoes Up by dropping each added column. Dropping a column discards the values
        /// stored in it, so rolling back past this migration loses all data held in these 94
        /// columns.
        /// </summary>
        public override void Down()
        {
            // Drops start with the last column Up added, UkrTarif, and walk backwards through the
            // Tarif run. Keeping Down as an exact mirror of Up makes it easy to check by eye that
            // every added column is dropped exactly once.
            DropColumn("dbo.Kala", "UkrTarif");
            DropColumn("dbo.Kala", "SwtTarif");
            DropColumn("dbo.Kala", "SwsTarif");
            DropColumn("dbo.Kala", "SwdTarif");
            DropColumn("dbo.Kala", "SswTarif");
            DropColumn("dbo.Kala", "OzbTarif");
            DropColumn("dbo.Kala", "MccTarif");
            DropColumn("dbo.Kala", "KozTarif");
            DropColumn("dbo.Kala", "KorTarif");
            DropColumn("dbo.Kala", "JplTarif");
            DropColumn("dbo.Kala", "FizTarif");
            DropColumn("dbo.Kala", "DwnTarif");
            DropColumn("dbo.Kala", "AngTarif");
            DropColumn("dbo.Kala", "PsrTarif");
            DropColumn("dbo.Kala", "FndTarif");
            DropColumn("dbo.Kala", "PolTarif");
            DropColumn("dbo.Kala", "BltTarif");
            DropColumn("dbo.Kala", "LavTarif");
            DropColumn("dbo.Kala", "TrkTarif");
            DropColumn("dbo.Kala", "RusTarif");
            DropColumn("dbo.Kala", "MntTarif");
            DropColumn("dbo.Kala", "LatTarif");
            DropColumn("dbo.Kala", "AcsTarif");
            DropColumn("dbo.Kala", "FrsTarif");
            DropColumn("dbo.Kala", "EfaTarif");
            DropColumn("dbo.Kala", "PorTarif");
            DropColumn("dbo.Kala", "ArbTarif");
            DropColumn("dbo.Kala", "EngTarif");
            // The TarifGroup variants follow, from UkrTarifGroup back to EngTarifGroup. Then comes
            // the unprefixed TarifGroup, which Up added first in that run.
            DropColumn("dbo.Kala", "UkrTarifGroup");
            DropColumn("dbo.Kala", "SwtTarifGroup");
            DropColumn("dbo.Kala", "SwsTarifGroup");
            DropColumn("dbo.Kala", "SwdTarifGroup");
            DropColumn("dbo.Kala", "SswTarifGroup");
            DropColumn("dbo.Kala", "OzbTarifGroup");
            DropColumn("dbo.Kala", "MccTarifGroup");
            DropColumn("dbo.Kala", "KozTarifGroup");
            DropColumn("dbo.Kala", "KorTarifGroup");
            DropColumn("dbo.Kala", "JplTarifGroup");
            DropColumn("dbo.Kala", "FizTarifGroup");
            DropColumn("dbo.Kala", "DwnTarifGroup");
            DropColumn("dbo.Kala", "AngTarifGroup");
            DropColumn("dbo.Kala", "PsrTarifGroup");
            DropColumn("dbo.Kala", "FndTarifGroup");
            DropColumn("dbo.Kala", "PolTarifGroup");
            DropColumn("dbo.Kala", "BltTarifGroup");
            DropColumn("dbo.Kala", "LavTarifGroup");
            DropColumn("dbo.Kala", "TrkTarifGroup");
            DropColumn("dbo.Kala", "RusTarifGroup");
            DropColumn("dbo.Kala", "MntTarifGroup");
            DropColumn("dbo.Kala", "LatTarifGroup");
            DropColumn("dbo.Kala", "AcsTarifGroup");
            DropColumn("dbo.Kala", "FrsTarifGroup");
            DropColumn("dbo.Kala", "EfaTarifGroup");
            DropColumn("dbo.Kala", "PorTarifGroup");
            DropColumn("dbo.Kala", "ArbTarifGroup");
            DropColumn("dbo.Kala", "EngTarifGroup");
            DropColumn("dbo.Kala", "TarifGroup");
            // Name triplets are dropped from Pisr back to Ard. Within each suffix the order is
            // Intro, Eng, Fal, the reverse of how Up added them.
            DropColumn("dbo.Kala", "IntroNameKalaPisr");
            DropColumn("dbo.Kala", "EngNameKalaPisr");
            DropColumn("dbo.Kala", "FalNameKalaPisr");
            DropColumn("dbo.Kala", "IntroNameKalaFind");
            DropColumn("dbo.Kala", "EngNameKalaFind");
            DropColumn("dbo.Kala", "FalNameKalaFind");
            DropColumn("dbo.Kala", "IntroNameKalaPola");
            DropColumn("dbo.Kala", "EngNameKalaPola");
            DropColumn("dbo.Kala", "FalNameKalaPola");
            DropColumn("dbo.Kala", "IntroNameKalaBetl");
            DropColumn("dbo.Kala", "EngNameKalaBetl");
            DropColumn("dbo.Kala", "FalNameKalaBetl");
            DropColumn("dbo.Kala", "IntroNameKalaLavz");
            DropColumn("dbo.Kala", "EngNameKalaLavz");
            DropColumn("dbo.Kala", "FalNameKalaLavz");
            DropColumn("dbo.Kala", "IntroNameKalaMont");
            DropColumn("dbo.Kala", "EngNameKalaMont");
            DropColumn("dbo.Kala", "FalNameKalaMont");
            DropColumn("dbo.Kala", "IntroNameKalaEftt");
            DropColumn("dbo.Kala", "EngNameKalaEftt");
            DropColumn("dbo.Kala", "FalNameKalaEftt");
            DropColumn("dbo.Kala", "IntroNameKalaFalg");
            DropColumn("dbo.Kala", "EngNameKalaFalg");
            DropColumn("dbo.Kala", "FalNameKalaFalg");
            DropColumn("dbo.Kala", "IntroNameKalaSatr");
            DropColumn("dbo.Kala", "EngNameKalaSatr");
            DropColumn("dbo.Kala", "FalNameKalaSatr");
            DropColumn("dbo.Kala", "IntroNameKalaAct");
            DropColumn("dbo.Kala", "EngNameKalaAct");
            DropColumn("dbo.Kala", "FalNameKalaAct");
            DropColumn("dbo.Kala", "IntroNameKalaPor");
            DropColumn("dbo.Kala", "EngNameKalaPor");
            DropColumn("dbo.Kala", "FalNameKalaPor");
            DropColumn("dbo.Kala", "IntroNameKalaArd");
            DropColumn("dbo.Kala", "EngNameKalaArd");
            DropColumn("dbo.Kala", "FalNameKalaArd");
            // FormulTolid is dropped last because Up added it first. After this call the Kala
            // table has none of the columns this migration introduced.
            DropColumn("dbo.Kala", "FormulTolid");
        }
    }
}
