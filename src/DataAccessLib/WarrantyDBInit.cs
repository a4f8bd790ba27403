/*
 * Sets up the Entity Framework initializer for DataContext, which builds the database only when it
 * is missing, and holds the PostgreSQL script kept in ComputedColumns. The script's numbering
 * trigger gives an inserted row whose first number is 0 the table's largest first number plus one,
 * then joins the parts: first 12 with second 0 gives "12", with second 3 gives "12.3". Defaults
 * and numbering triggers go on each dbo table that information_schema lists with the column, so a
 * table added later gets them on the next run. After any line insert, update or delete, the totals
 * trigger recomputes both parent tables' sums, split by the line's flag, for the old and new
 * parent ids, so moving a line corrects both parents.
 */
using System.Data.Entity;

namespace DataAccessLib
{
    public partial class WarrantyDBInit : CreateDatabaseIfNotExists<DataContext>
    {
        /// <summary>
        /// Public entry to the initializer's protected Seed, so code outside the initializer can
        /// seed a context it already holds.
        /// </summary>
        public void RunSeed(DataContext context)
        {
     
            // Unlike the initializer's own path, no SaveChanges follows here, so changes Seed
            // leaves pending are stored only when the caller saves the context.
            Seed(context);
        }

        /// <summary>
        /// The columns the model marks as computed by the database (PostgreSQL): the create times
        /// CDT1/CDT2 of every table, SanadID from SanadID_1 and SanadID_2 (a new document with
        /// SanadID_1 = 0 gets the next number of its table), the voucher totals
        /// from the voucher lines and the Serial of SamaneForushFactorForushM. Each statement may
        /// run again on a database that has them.
        /// </summary>
        public const string ComputedColumns = @"
CREATE OR REPLACE FUNCTION dbo.set_sanadid() RETURNS trigger AS $$
BEGIN
    IF TG_OP = 'INSERT' AND NEW.elicnycu1 = 0 THEN
        EXECUTE format('SELECT COALESCE(MAX(elicnycu1), 0) + 1 FROM %I.%I', TG_TABLE_SCHEMA, TG_TABLE_NAME) INTO NEW.elicnycu1;
    END IF;
    NEW.elicnycu := CASE WHEN NEW.elicnycu2 = 0 THEN NEW.elicnycu1::text ELSE NEW.elicnycu1 || '.' || NEW.elicnycu2 END;
    RETURN NEW;
END $$ LANGUAGE plpgsql;
CREATE OR REPLACE FUNCTION dbo.set_sanad_totals() RETURNS trigger AS $$
BEGIN
    UPDATE dbo.xccceee1454144ws5f7aa0lb1f s SET
        sjdkfgusj = COALESCE((SELECT SUM(d.xccceee14545f7aa0lb1f04) FROM dbo.x7zxccceee14545f7aa0lb1f d WHERE d.xccceee14545f7aa0lb1f07 = s.xccceee14545f7aa0lb1fa AND d.xccceee14545f7aa0lb1f05), 0),
        sjdkfugsj = COALESCE((SELECT SUM(d.xccceee14545f7aa0lb1f04) FROM dbo.x7zxccceee14545f7aa0lb1f d WHERE d.xccceee14545f7aa0lb1f07 = s.xccceee14545f7aa0lb1fa AND NOT d.xccceee14545f7aa0lb1f05), 0)
    WHERE s.xccceee14545f7aa0lb1fa IN (OLD.xccceee14545f7aa0lb1f07, NEW.xccceee14545f7aa0lb1f07);
    UPDATE dbo.sdfjhgsvhsdeyu s SET
        sjdkfgusj = COALESCE((SELECT SUM(d.xccceee14545f7aa0lb1f04) FROM dbo.x7zxccceee14545f7aa0lb1f d WHERE d.dshfg = s.xccceee14545f7aa0lb1fa AND d.xccceee14545f7aa0lb1f05), 0),
        sjdkfugsj = COALESCE((SELECT SUM(d.xccceee14545f7aa0lb1f04) FROM dbo.x7zxccceee14545f7aa0lb1f d WHERE d.dshfg = s.xccceee14545f7aa0lb1fa AND NOT d.xccceee14545f7aa0lb1f05), 0)
    WHERE s.xccceee14545f7aa0lb1fa IN (OLD.dshfg, NEW.dshfg);
    RETURN NULL;
END $$ LANGUAGE plpgsql;
DO $$
DECLARE t text;
BEGIN
    FOR t IN SELECT table_name FROM information_schema.columns WHERE table_schema = 'dbo' AND column_name = 'CDT1' LOOP
        EXECUTE format('ALTER TABLE dbo.%I ALTER COLUMN ""CDT1"" SET DEFAULT (now() AT TIME ZONE ''utc''), ALTER COLUMN ""CDT2"" SET DEFAULT localtimestamp', t);
    END LOOP;
    FOR t IN SELECT table_name FROM information_schema.columns WHERE table_schema = 'dbo' AND column_name = 'elicnycu2' LOOP
        EXECUTE format('CREATE OR REPLACE TRIGGER sanadid BEFORE INSERT OR UPDATE OF elicnycu1, elicnycu2 ON dbo.%I FOR EACH ROW EXECUTE FUNCTION dbo.set_sanadid()', t);
    END LOOP;
    FOR t IN SELECT table_name FROM information_schema.columns WHERE table_schema = 'dbo' AND column_name = 'sjdkfgusj' LOOP
        EXECUTE format('ALTER TABLE dbo.%I ALTER COLUMN sjdkfgusj SET DEFAULT 0, ALTER COLUMN sjdkfugsj SET DEFAULT 0', t);
    END LOOP;
END $$;
CREATE OR REPLACE TRIGGER sanad_totals AFTER INSERT OR UPDATE OR DELETE ON dbo.x7zxccceee14545f7aa0lb1f FOR EACH ROW EXECUTE FUNCTION dbo.set_sanad_totals();
CREATE SEQUENCE IF NOT EXISTS dbo.f7a4qwac_serial OWNED BY dbo.f7a4qwac.f7aa0lbadf;
ALTER TABLE dbo.f7a4qwac ALTER COLUMN f7aa0lbadf SET DEFAULT nextval('dbo.f7a4qwac_serial');";
    }
}
