/*
 * Saves tracked changes for the main context with audit stamping, post-save reloads and error
 * handling. `SaveChanges(int)` is the entry point. It runs SetAudit, then saves through
 * `SaveChanges(bool)` with false, reloads database-numbered documents, and clears orphaned
 * references after deletions. `SaveChanges(bool)` loops over the base save and turns each failure
 * into either an int.MinValue return or a plain Exception. For some stored-procedure failures it
 * first runs that procedure and retries. `RejectChanges` reverses pending tracked edits and an
 * optional transaction.
 */
namespace DataAccessLib
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.ModelConfiguration.Conventions;
    using System.Data.Entity.Validation;
    using System.Data.SqlClient;
    using System.Linq;
    using DataAccessLib.Interfaces;
    using DataAccessLib.Models;

    public partial class DataContext : DbContext
    {
        /// <summary>
        /// Settings rows keep the IDs they are given, because the code reads them by those IDs.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // HasDatabaseGeneratedOption(None) turns off identity generation, so inserts send the
            // ID set on the entity.
            modelBuilder.Entity<CommonInfoM>().Property(p => p.ID).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
        }

        /// <summary>
        /// This will be obsolete, use SaveChanges(UserID)
        /// </summary>
        [Obsolete(
#pragma warning disable 1072
            "This is not supported in this class.",
            true
#pragma warning restore 1072
            )]
        public new int SaveChanges()
        {
            // Always throws; the Obsolete error flag already stops compiled callers from reaching
            // it.
            throw new Exception("بجاي ذخيره اطلاعات، لغو تغييرات دسترسي ندارد.");
        }

        public int SaveChanges(int UserID)
        {
            // Worked out before saving, because after a save deleted entries are no longer tracked
            // as Deleted and their original values can't be read. It is true if a deleted
            // SanadDetailM had a SanadTitleID, or if any SanadM is deleted.
            bool SanadID_WasNotNull = ChangeTracker.Entries<SanadDetailM>().Any(s1 => s1.State == EntityState.Deleted && s1.OriginalValues.GetValue<long?>(nameof(SanadDetailM.SanadTitleID)).HasValue) || ChangeTracker.Entries<SanadM>().Any(s1 => s1.State == EntityState.Deleted);
            // A UserID of 0 skips audit stamping entirely.
            if (UserID != 0)
                SetAudit(UserID);
            // Passing false means failures surface as exceptions instead of int.MinValue.
            // The database numbers a new document saved with SanadID_1 = 0; its numbers are read
            // back so that later saves through this context match the row.
            var numbered = ChangeTracker.Entries<ISanadID>().Where(e => e.State == EntityState.Added && e.Entity.SanadID_1 == 0).ToList();
            // After a successful save these entries are Unchanged, and Reload queries their
            // current database values.
            int _r = SaveChanges(false);
            numbered.ForEach(e => e.Reload());

            // Runs only when the check above was true. It sets one column to NULL on every row of
            // one table that no row of a second table matches through the compared columns.
            if (SanadID_WasNotNull)
                Database.ExecuteSqlCommand("UPDATE dbo.xccceee1454144ws5f7aa0lb1f SET elicnycu=NULL WHERE NOT EXISTS(SELECT 1 FROM dbo.x7zxccceee14545f7aa0lb1f WHERE dbo.x7zxccceee14545f7aa0lb1f.xccceee14545f7aa0lb1f07=dbo.xccceee1454144ws5f7aa0lb1f.xccceee14545f7aa0lb1fa)");

            return _r;
        }

        /// <summary>
        /// Every added or modified tracked entity must be a BaseM, or Cast throws
        /// InvalidCastException. Added entities get only CreateUserID here. Modified ones get both
        /// clock values and the user, read once so all rows in one save share the same time.
        /// </summary>
        private void SetAudit(int UserID)
        {
            DateTime Now = DateTime.Now;
            DateTime UtcNow = DateTime.UtcNow;
            ChangeTracker.Entries().Where(w1 => w1.State == EntityState.Added).Select(s1 => s1.Entity).ToList().Cast<BaseM>().ToList().ForEach(a1 =>
            {
                a1.CreateUserID = UserID;
            });
            ChangeTracker.Entries().Where(w1 => w1.State == EntityState.Modified).Select(s1 => s1.Entity).ToList().Cast<BaseM>().ToList().ForEach(a1 =>
            {
                a1.LastModifiedDateTime = Now;
                a1.LastModifiedUtcDateTime = UtcNow;
                a1.LastModifiedUserID = UserID;
            });
        }

        /// <summary>
        /// True returns int.MinValue on any failure, false throws; on success it returns the base
        /// SaveChanges count. The loop only repeats through the procedure-retry path below.
        /// </summary>
        public int SaveChanges(bool _IgnoreExceptions)
        {
            int Counter = 0;
            while (true)
                try
                {
                    return base.SaveChanges();
                }
                catch (SqlException sqlex)
                {
                    // A SqlException caught here comes straight from the save rather than wrapped
                    // in an update exception.
                    if (_IgnoreExceptions)
                        return int.MinValue;
                    throw new Exception(string.Format("خطاي سيستم !!! \n{0}", sqlex.Message));
                }
                catch (DbUpdateConcurrencyException dbuceex)
                {
                    // This catch must stay before DbUpdateException, since
                    // DbUpdateConcurrencyException derives from it and would otherwise be caught
                    // there.
                    if (_IgnoreExceptions)
                        return int.MinValue;
                    throw new Exception(string.Format("اطلاعات توسط كاربر ديگر تغيير داده شده است. \n{0}", dbuceex.Message));
                }
                catch (DbUpdateException dbuex)
                {
                    // Applies when the SQL error came from a stored procedure whose name doesn't
                    // end in "WarrantyDBInit".
                    if (!string.IsNullOrWhiteSpace((dbuex?.InnerException?.InnerException as SqlException)?.Procedure) && !(dbuex.InnerException.InnerException as SqlException).Procedure.EndsWith("WarrantyDBInit"))
                    {
                        // Any exception thrown inside this try lands in the catch below, including
                        // the two retry-limit ones. The caller then sees them wrapped with the
                        // update error's message, or int.MinValue.
                        try
                        {
                            // Runs "exec" on the failing procedure over a separate connection,
                            // after stripping the "[dbo]." and "[Procedures]." prefixes, then
                            // retries the save.
                            using (SqlConnection cn = new SqlConnection(this.Database.Connection.ConnectionString))
                            using (SqlCommand cmd = new SqlCommand(string.Format("exec {0}", ((dbuex?.InnerException?.InnerException as SqlException)?.Procedure ?? "").Replace("[dbo].", "").Replace("[Procedures].", "")), cn)
                            {
                                CommandTimeout = 60
                            })
                            {
                                cn.Open();
                                cmd.ExecuteNonQuery();
                                cn.Close();
                            }
                            // Counter counts procedure runs across retries. Runs 1 to 5 retry
                            // directly. Run 6 first runs a further command and retries only if it
                            // succeeds. Run 7 stops with an error.
                            Counter++;
                            if (Counter == 6)
                                try
                                {
                                    using (SqlConnection cn = new SqlConnection(this.Database.Connection.ConnectionString))
                                    using (SqlCommand cmd = new SqlCommand(string.Format("exec {0}", ""), cn)
                                    {
                                        CommandTimeout = 60
                                    })
                                    {
                                        cn.Open();
                                        cmd.ExecuteNonQuery();
                                        cn.Close();
                                    }
                                    continue;
                                }
                                catch
                                {
                                    if (_IgnoreExceptions)
                                        return int.MinValue;
                                    throw new Exception("عمليات انجام نشد، بانك اطلاعاتي را تحديث كنيد.");
                                }
                            else if (Counter == 7)
                            {
                                if (_IgnoreExceptions)
                                    return int.MinValue;
                                throw new Exception("عمليات انجام نشد، بانك اطلاعاتي را تحديث كنيد.");
                            }

                            continue;
                        }
                        catch (Exception nex)
                        {
                            if (_IgnoreExceptions)
                                return int.MinValue;
                            throw new Exception(string.Format("خطاي سيستم !!! \n{0}", dbuex.Message + " " + nex.Message));
                        }
                    }

                    // When ignoring exceptions, int.MinValue is returned before the duplicate
                    // check.
                    if (_IgnoreExceptions)
                        return int.MinValue;

                    // Checks the database's own message, the innermost exception, for "duplicate"
                    // and reports it as a duplicate-value error.
                    if (dbuex.GetBaseException().Message.Contains("duplicate"))
                        throw new Exception("يک مقدار تکراريو وارد شده است");
                    // Any other update failure is rethrown with the update exception's own
                    // message.
                    throw new Exception(string.Format("خطاي سيستم !!! \n{0}", dbuex.Message));
                }
                catch (Exception ex)
                {
                    // Catches everything else, such as DbEntityValidationException.
                    if (_IgnoreExceptions)
                        return int.MinValue;
                    throw new Exception(string.Format("خطاي سيستم !!! \n{0}", ex.Message));
                }
        }

        /// <summary>
        /// Does nothing when the transaction's connection is already gone; without a transaction
        /// only the tracked changes are discarded.
        /// </summary>
        public void RejectChanges(DbContextTransaction tran = null)
        {
            // A transaction whose underlying connection is null is already finished; in that case
            // nothing is rolled back or reverted.
            if(tran != null && tran.UnderlyingTransaction?.Connection==null)
                return;
            tran?.Rollback();
            foreach (var entry in this.ChangeTracker.Entries().Where(p => p.State != System.Data.Entity.EntityState.Unchanged))
            {
                switch (entry.State)
                {
                    case System.Data.Entity.EntityState.Modified:
                    case System.Data.Entity.EntityState.Deleted:
                        // Reload copies database values back into the entity and marks it
                        // Unchanged, which undoes both edits and pending deletes.
                        entry.Reload();
                        break;
                    case System.Data.Entity.EntityState.Added:
                        // Added entities have no row to reload, so detaching drops them from the
                        // context.
                        entry.State = System.Data.Entity.EntityState.Detached;
                        break;
                }
            }
        }
    }
}
