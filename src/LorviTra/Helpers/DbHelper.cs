/*
 * Runs SQL Server maintenance for the application's databases: it restores a full backup into an
 * existing or new database, writes one backup or a zipped set of backups, switches Service Broker
 * on or off, and attaches data and log files. Every operation builds T-SQL by string
 * concatenation, passes each embedded value through the two escaping helpers at the end, and runs
 * it over its own SqlConnection. Restore and the synchronous backups report through a bool result
 * and an out string. The dialog-driven backup runs on a BackgroundWorker and signals through the
 * five events instead. CreateBackupAll calls CreateBackup once per database and then zips the
 * folder.
 */
using LorviTra.BLL.Kala;
using LorviTra.Models;
using CommonLib;
using DataAccessLib.Common;
using DataAccessLib.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;

namespace LorviTra.Helpers
{


    public class DbHelper
    {
        /// <summary>
        /// Only the dialog-driven CreateBackup overload and its worker handlers raise these events,
        /// and they carry no data. OnReportProgress and OnCompleted/OnError can fire on a thread
        /// other than the one that called CreateBackup.
        /// </summary>
        public event Action OnError;
        public event Action OnCompleted;
        public event Action OnCenceled;
        public event Action OnStart;
        public event Action OnReportProgress;
        /// <summary>
        /// Restores filePath over databaseName and returns true on success. On success, _ErrorText
        /// holds the value read from tbl_Version rather than an error. On failure it holds a
        /// message, including any exception message, because the outer catch turns every throw into
        /// false. The progress callback and the three index arguments are not read here.
        /// </summary>
        public bool RestoreDataBaseFullBackUp(string _ConnectionString, string databaseName, string filePath, out string _ErrorText, Action<int, object> _ProgressReport, int _TotalCountIndex, int _CurrentIndex, int _ReportIndex, bool isNewDb)
        {
            try
            {
                // Starts on master because the target may not exist yet, and because CREATE and
                // RESTORE cannot run while the session uses the target database.
                var builder = new SqlConnectionStringBuilder(_ConnectionString) { PersistSecurityInfo = true, InitialCatalog = "master" };
                _ConnectionString = builder.ToString();
                using (var con = new SqlConnection(_ConnectionString))
                using (SqlDataAdapter adap = new SqlDataAdapter("", con))
                using (SqlCommand cmd = new SqlCommand() { Connection = con, CommandTimeout = 3000 })
                {
                    adap.SelectCommand = cmd;

                    cmd.CommandText = @"RESTORE HEADERonly FROM DISK = N'" + EscapeSqlString(filePath) + "'";

                    using (DataTable dtheardonly = new DataTable())
                    {
                        // The connection is still closed, so Fill opens it for the query and
                        // closes it again afterwards.
                        adap.Fill(dtheardonly);
                        // RESTORE HEADERONLY returns one row per backup set; column 1 is the
                        // database name stored in the backup. It is compared with the target
                        // database name, so an empty header or
                        // any other stored name rejects the file before anything is created.
                        if (dtheardonly.Rows.Count == 0 || dtheardonly.Rows[0][1].ToString() != databaseName)
                        {
                            _ErrorText = "بکاپ ارسالی مربوط به پایگاه داده انتخاب شده نمیباشد";
                            return false;
                        }

                        if (isNewDb)
                        {
                            // For a new database, an empty database is created and the backup is
                            // restored over it with REPLACE. This gives the sys.sysfiles query
                            // further down a database to read, and the full restore with MOVE then
                            // runs again below.
                            cmd.CommandText = string.Format("create database [{0}]", EscapeSqlName(databaseName));
                            con.Open();
                            cmd.ExecuteNonQuery();
                            // Each Close comes before con.ConnectionString is changed, because
                            // SqlConnection allows that property to be set only while the
                            // connection is closed.
                            con.Close();
                            cmd.CommandText = "RESTORE DATABASE [" + EscapeSqlName(databaseName) + @"] FROM DISK = N'" + EscapeSqlString(filePath) + @"' 
WITH FILE = 1, NOUNLOAD ,REPLACE, STATS = 5  ";
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                            builder.InitialCatalog = databaseName;
                            // The adapter and the command share con, so from here every query,
                            // including the sysfiles query below, targets the named database.
                            _ConnectionString = con.ConnectionString = builder.ToString();
                        }
                        else
                        {
                            builder.InitialCatalog = databaseName;
                            _ConnectionString = con.ConnectionString = builder.ToString();
                            var dbVersion = string.Empty;
                            try
                            {
                                // Any failure here, including a missing row, leaves dbVersion
                                // empty. An empty value skips the version comparison below, so the
                                // restore goes ahead unchecked.
                                cmd.CommandText = $@"select [version] from sys.sysdatabases where name = '{EscapeSqlString(builder.InitialCatalog)}'";
                                con.Open();
                                dbVersion = cmd.ExecuteScalar()?.ToString() ?? "";
                                con.Close();
                            }
                            catch
                            {
                                dbVersion = string.Empty;
                            }

                            if (dbVersion != string.Empty)
                                if (dtheardonly.Rows[0][19].ToString() != dbVersion)
                                {
                                    _ErrorText = "پایگاه داده ارسالی با پایگاه داده استفاده شده همخوانی ندارد";
                                    return false;
                                }
                        }
                    }
                    // This reads the target's current physical files from its file list.
                    // The code assumes there are at least two rows, and a single row throws on
                    // Rows[1]. The row order decides which path is the data file and which is the
                    // log file.
                    cmd.CommandText = string.Format("select * from [{0}].sys.sysfiles", EscapeSqlName(databaseName));
                    var dtFiles = new DataTable();
                    adap.Fill(dtFiles);
                    var row = dtFiles.Rows[0];
                    string mdfFileName, ldfFileName, ldfFilePath, mdfFilePath;
                    // Column 8 of the first sysfiles row is compared with a fixed directory path.
                    // On a match, the first row is taken as the log file and the second as the
                    // data file; otherwise the order is the reverse.
                    if (row[8].ToString() == @"C:\Program Files\Microsoft SQL Server\MSSQL11.SQLEXPRESS\MSSQL\DATA")
                    {
                        ldfFilePath = row["filename"].ToString();
                        row = dtFiles.Rows[1];
                        mdfFilePath = row["filename"].ToString();
                    }
                    else
                    {
                        mdfFilePath = row["filename"].ToString();

                        row = dtFiles.Rows[1];
                        ldfFilePath = row["filename"].ToString();
                    }

                    // Only dtFiles is cleared; the four path strings already taken from it remain
                    // in use.
                    dtFiles.Clear();

                    var dtFilesInDatabase = new DataTable();

                    cmd.CommandText = string.Format(
        @"Restore Filelistonly  From Disk='{0}'", EscapeSqlString(filePath));
                    adap.Fill(dtFilesInDatabase);
                    // FILELISTONLY returns the logical file names stored in the backup. Column 0
                    // of the first row is compared with one fixed logical name: a match makes it
                    // the data file's name, and otherwise it is the log file's name. Like
                    // sysfiles, at least two rows are needed.
                    row = dtFilesInDatabase.Rows[0];
                    if (row[0].ToString() == @"TalretixNornevel_SQL-150826-D1-V84-IB41")
                    {
                        mdfFileName = row[0].ToString();
                        row = dtFilesInDatabase.Rows[1];
                        ldfFileName = row[0].ToString();
                    }
                    else
                    {
                        ldfFileName = row[0].ToString();
                        row = dtFilesInDatabase.Rows[1];
                        mdfFileName = row[0].ToString();
                    }
                    // The connection is opened once and held for the remaining steps, because
                    // SINGLE_USER ties the database to this session until MULTI_USER is set again.
                    con.Open();

                    // Moving the session to master keeps it from holding the target database,
                    // which the restore needs exclusively.
                    cmd.CommandText = "USE master";
                    cmd.ExecuteNonQuery();

                    // ROLLBACK IMMEDIATE ends other sessions' open transactions so the restore can
                    // take exclusive access. If the restore throws, MULTI_USER is still set
                    // before the error is passed on.
                    cmd.CommandText = @"ALTER DATABASE [" + EscapeSqlName(databaseName) + @"] SET SINGLE_USER WITH ROLLBACK IMMEDIATE";
                    cmd.ExecuteNonQuery();

                    // MOVE maps each logical name from the backup onto the physical path the
                    // target already uses, so the restore replaces the current files in place.
                    cmd.CommandText = @"Restore Database [" + EscapeSqlName(databaseName) + @"] from disk = '" + EscapeSqlString(filePath) + @"'
        With Move '" + EscapeSqlString(mdfFileName) + @"' to '" + EscapeSqlString(mdfFilePath) + @"',
        Move '" + EscapeSqlString(ldfFileName) + @"' to '" + EscapeSqlString(ldfFilePath) + "'";
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    finally
                    {
                        cmd.CommandText = "ALTER DATABASE [" + EscapeSqlName(databaseName) + @"] SET MULTI_USER";
                        cmd.ExecuteNonQuery();
                    }
                    // After the restore, the session switches into the restored database to read
                    // its tbl_Version value. A null result makes ToString throw, and the outer
                    // catch reports that as failure even though the restore has already completed.
                    cmd.CommandText = "USE [" + EscapeSqlName(databaseName) + "]";
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = @"SELECT [Version] FROM [dbo].[tbl_Version]  ";
                    _ErrorText = cmd.ExecuteScalar().ToString();
                    con.Close();
                }


                return true;
            }
            catch (Exception ex)
            {
                _ErrorText = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Backs up each database in connectionStrings into a fresh Backup folder under the
        /// application directory, zips that folder to zipedfilename and deletes it. The first
        /// failing backup returns false with its message in Error. In that case the folder is left
        /// in place and no zip is written.
        /// </summary>
        public bool CreateBackupAll(string zipedfilename, List<ConnectionStringM> connectionStrings,
            Action<int, object> ProgressChanged, out string Error)
        {
            var Path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Backup");


            // Deleting and recreating the folder ensures that only this run's .bak files end up in
            // the zip.
            if (Directory.Exists(Path))
                Directory.Delete(Path, true);
            Directory.CreateDirectory(Path);

            // The service processes (NT SERVICE\ALL SERVICES, S-1-5-80-0), not every user, are
            // given read, write and delete rights, inherited by new files. The SQL Server service
            // account writes the .bak files, not this process.
            var directorySecurity = Directory.GetAccessControl(Path);
            var services = new SecurityIdentifier("S-1-5-80-0");
            directorySecurity.AddAccessRule(new FileSystemAccessRule(services,
                FileSystemRights.ReadData
                | FileSystemRights.WriteData
                | FileSystemRights.AppendData
                | FileSystemRights.ReadExtendedAttributes
                | FileSystemRights.WriteExtendedAttributes
                | FileSystemRights.ExecuteFile
                | FileSystemRights.ReadAttributes
                | FileSystemRights.WriteAttributes
                | FileSystemRights.Delete
                | FileSystemRights.ReadPermissions
                | FileSystemRights.Synchronize,
                InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                PropagationFlags.None,
                AccessControlType.Allow));
            Directory.SetAccessControl(Path, directorySecurity);

            // One builder is reused for every entry. Each of the six properties is overwritten on
            // every pass, so no value carries over from the previous database.
            var builder = new SqlConnectionStringBuilder();
            foreach (var connectionString in connectionStrings)
            {
                // The progress step is always 1. The message is the entry's two titles joined by a
                // fixed word.
                ProgressChanged(1, connectionString.VahedSenfiTitle + " و " + connectionString.SaleMaliTitle);
                builder.DataSource = connectionString.DataSource;
                builder.InitialCatalog = connectionString.InitialCatalog;
                builder.UserID = connectionString.UserID;
                builder.Password = connectionString.Password;
                builder.IntegratedSecurity = connectionString.IntegratedSecurity;
                builder.PersistSecurityInfo = connectionString.PersistSecurityInfo;
                // The file name is the count of files already in the folder. The first backup
                // becomes 0.bak, the second 1.bak, and so on, which keeps names unique as long as
                // each backup adds exactly one file.
                if (!CreateBackup(builder.ToString(), Path + @"\" + Directory.GetFiles(Path).Count() + ".bak", out Error))
                {
                    return false;
                }
            }
            // Compressing runs only after every database has been backed up.
            CommonLib.Zip.Compress(Path, zipedfilename);
            if (Directory.Exists(Path))
                Directory.Delete(Path, true);
            Error = string.Empty;
            return true;
        }
        /// <summary>
        /// Writes a full backup of the connection's InitialCatalog to path and returns false with
        /// the chained exception messages in error if the BACKUP statement fails. A failure while
        /// opening the connection for the backup is not caught and reaches the caller.
        /// </summary>
        public bool CreateBackup(string _ConnectionString, string path, out string error)
        {
            var builder = new SqlConnectionStringBuilder();
            builder.ConnectionString = _ConnectionString;
            using (var con = new SqlConnection(builder.ConnectionString))
            using (SqlCommand cmd = new SqlCommand() { Connection = con, CommandTimeout = 3000 })
            {
                string dbVersion;
                try
                {
                    // The database's version value is read first so it can be written into the
                    // media description. A failed or null read leaves it empty, and the backup
                    // still goes ahead.
                    cmd.CommandText = $@"select [version] from sys.sysdatabases where name = '{EscapeSqlString(builder.InitialCatalog)}'";
                    con.Open();
                    dbVersion = cmd.ExecuteScalar()?.ToString() ?? "";
                    con.Close();
                }
                catch
                {
                    dbVersion = string.Empty;
                }
                // INIT overwrites any backup sets already in the file at path, so each call leaves
                // a single backup in that file.
                cmd.CommandText = @"BACKUP DATABASE [" + EscapeSqlName(builder.InitialCatalog) + "] TO  DISK = N'" + EscapeSqlString(path) +
                                  @"' WITH NOFORMAT, INIT,  NAME = N'Full Database Backup', SKIP, NOREWIND, NOUNLOAD,  STATS = 10, MEDIANAME = N'uatrisa-atrisabackup',
 MEDIADESCRIPTION = N'Disk backup set for Database " + EscapeSqlString(builder.InitialCatalog) + @" Prepared For Version " + dbVersion + @"',
  BLOCKSIZE = 512  , DESCRIPTION = N'پشتیبان گیری ' , BACKUPSIZE = 50";

                con.Open();
                try
                {
                    cmd.ExecuteNonQuery();
                    con.Close();
                    error = string.Empty;
                    return true;
                }
                catch (Exception ex)
                {
                    con.Close();
                    error = ex.Message;
                    // Inner exception messages are appended one per line, from outer to innermost.
                    // For example, an outer "A" with an inner "B" gives "A", a newline, then "B".
                    while (ex.InnerException != null)
                    {
                        error += Environment.NewLine + ex.InnerException.Message;
                        ex = ex.InnerException;
                    }
                    return false;
                }
            }
        }
        #region Back Up
        /// <summary>
        /// Asks for a target file with a save dialog. If the user confirms, the backup runs on a
        /// BackgroundWorker and OnStart is raised once the worker has been started. If the user
        /// cancels, only OnCenceled is raised.
        /// </summary>
        public void CreateBackup(string _ConnectionString)
        {
            var sfd = new Microsoft.Win32.SaveFileDialog { DefaultExt = ".bak" };

            // ShowDialog returns a nullable bool, and .Value reads it directly, so true means the
            // user confirmed a file.
            if (sfd.ShowDialog().Value)
            {
                var worker = new BackgroundWorker();
                worker.DoWork += workerCreateBackup_DoWork;
                worker.RunWorkerCompleted += workerCreateBackup_RunWorkerCompleted;
                // The connection string and the chosen file name travel to DoWork as a two-element
                // object array, in that order.
                worker.RunWorkerAsync(new object[] { _ConnectionString, sfd.FileName });
                OnStart?.Invoke();
            }
            else
                OnCenceled?.Invoke();
        }
        void workerCreateBackup_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // When DoWork threw, e.Error is set and reading e.Result would throw. The
            // short-circuit checks Error first. The failure message DoWork stores in Result[1] is
            // not passed on to OnError.
            if (e.Error == null && (bool)((object[])e.Result)[0])
            {
                if (OnCompleted != null)
                    OnCompleted();
            }
            else
            {
                if (OnError != null)
                    OnError();
            }

        }
        /// <summary>
        /// Repeats the backup logic of the synchronous CreateBackup, but it records the outcome in
        /// e.Result instead of returning it. The result is { true } on success and { false, message
        /// } on failure.
        /// </summary>
        void workerCreateBackup_DoWork(object sender, DoWorkEventArgs e)
        {
            var _ConnectionString = (e.Argument as object[])[0].ToString();
            var path = (e.Argument as object[])[1].ToString();
            var builder = new SqlConnectionStringBuilder();
            builder.ConnectionString = _ConnectionString;
            using (var con = new SqlConnection(builder.ConnectionString))
            using (SqlCommand cmd = new SqlCommand { Connection = con, CommandTimeout = 3000 })
            {


                string dbVersion;
                try
                {
                    cmd.CommandText = $@"select [version] from sys.sysdatabases where name = '{EscapeSqlString(builder.InitialCatalog)}'";
                    con.Open();
                    dbVersion = cmd.ExecuteScalar()?.ToString() ?? "";
                    con.Close();
                }
                catch
                {
                    dbVersion = string.Empty;
                }

                cmd.CommandText = @"BACKUP DATABASE [" + EscapeSqlName(builder.InitialCatalog) + "] TO  DISK = N'" + EscapeSqlString(path) +
                                  @"' WITH NOFORMAT, INIT,  NAME = N'Full Database Backup', SKIP, NOREWIND, NOUNLOAD,  STATS = 10, MEDIANAME = N'uatrisa-atrisabackup',
 MEDIADESCRIPTION = N'Disk backup set for Database " + EscapeSqlString(builder.InitialCatalog) + @" Prepared For Version " + dbVersion + @"',
  BLOCKSIZE = 512  , DESCRIPTION = N'پشتیبان گیری ' , BACKUPSIZE = 50";
                // With STATS = 10, the server sends a completion-percentage message roughly every
                // ten percent. Each one arrives through InfoMessage and raises OnReportProgress on
                // this worker thread.
                con.InfoMessage += con_InfoMessage;
                con.Open();
                try
                {
                    cmd.ExecuteNonQuery();
                    con.Close();
                    e.Result = new object[] { true };
                }
                catch (Exception ex)
                {
                    con.Close();
                    string exMes = ex.Message;
                    while (ex.InnerException != null)
                    {
                        exMes += Environment.NewLine + ex.InnerException.Message;
                        ex = ex.InnerException;
                    }
                    e.Result = new object[] { false, exMes };
                }
            }
        }

        /// <summary>
        /// Only the fact that a server message arrived is forwarded; the percentage text in e is
        /// dropped.
        /// </summary>
        void con_InfoMessage(object sender, SqlInfoMessageEventArgs e)
        {
            if (OnReportProgress != null)
                OnReportProgress();
        }

        #endregion
        #region Broker


        /// <summary>
        /// First makes the current Windows user, for integrated security, or the SQL login the
        /// owner of the database. It then turns Service Broker on only if it is off. The method
        /// always returns true, and any SQL error propagates as an exception.
        /// </summary>
        public bool EnableBroker(string _ConnectionString)
        {
            var builder = new SqlConnectionStringBuilder(_ConnectionString);
            using (var connection = new SqlConnection(builder.ConnectionString))
            {
                using (var command = new SqlCommand(@"alter authorization on database::[" + EscapeSqlName(builder.InitialCatalog) + @"] to [" + EscapeSqlName(builder.IntegratedSecurity ? Environment.MachineName + @"\" + Environment.UserName : builder.UserID) + @"]
", connection))
                {
                    connection.Open();
                    command.ExecuteNonQuery();
                    connection.Close();
                    command.CommandText = @"select is_broker_enabled from sys.databases where name = '" +
                                          EscapeSqlString(builder.InitialCatalog) + @"'";
                    connection.Open();
                    // Convert.ToBoolean of a null scalar, as when no database row matches, gives
                    // false, so the enable statements are attempted in that case too.
                    if (!Convert.ToBoolean(command.ExecuteScalar()))
                    {
                        // Enabling the broker needs exclusive access, so the batch switches to
                        // single user, rolling back other sessions, and then back to multi user
                        // afterwards.
                        command.CommandText =
                            @"alter database [" + EscapeSqlName(builder.InitialCatalog)
                            + @"] set single_user with rollback immediate
alter database [" + EscapeSqlName(builder.InitialCatalog)
                            + @"] set enable_broker
alter database [" + EscapeSqlName(builder.InitialCatalog)
                            + @"] set multi_user with rollback immediate";
                        command.ExecuteNonQuery();
                    }
                    connection.Close();

                }
            }
            return true;
        }

        /// <summary>
        /// Mirrors EnableBroker: it sets the same owner and then disables the broker only when it
        /// is enabled. Unlike EnableBroker, it does not switch the database to single-user mode
        /// first.
        /// </summary>
        public bool DisableBroker(string _ConnectionString)
        {
            var builder = new SqlConnectionStringBuilder(_ConnectionString);
            using (var connection = new SqlConnection(builder.ConnectionString))
            {
                using (var command = new SqlCommand(@"alter authorization on database::[" + EscapeSqlName(builder.InitialCatalog) + @"] to [" + EscapeSqlName(builder.IntegratedSecurity ? Environment.MachineName + @"\" + Environment.UserName : builder.UserID) + @"]
", connection))
                {
                    connection.Open();
                    command.ExecuteNonQuery();
                    connection.Close();
                    command.CommandText = @"select is_broker_enabled from sys.databases where name = '" +
                                          EscapeSqlString(builder.InitialCatalog) + @"'";
                    connection.Open();
                    if (Convert.ToBoolean(command.ExecuteScalar()))
                    {
                        command.CommandText =
                            @"alter database [" + EscapeSqlName(builder.InitialCatalog) + @"] set disable_broker";
                        command.ExecuteNonQuery();
                    }
                    connection.Close();
                }
            }
            return true;
        }
        #endregion
        #region Attache MDF
        /// <summary>
        /// Attaches the given data and log files as _DataBaseName through master. On success,
        /// _newConnectionString points at the attached database. On failure, both out values are
        /// set and false is returned instead of the exception being thrown.
        /// </summary>
        public static bool AttachMdfAsDataBase(string _connectionString, string mdf_file_path, string ldf_file_path, string _DataBaseName, out string _error, out string _newConnectionString)
        {
            var builder = new SqlConnectionStringBuilder(_connectionString);
            builder.InitialCatalog = "master";
            using (var connection = new SqlConnection(builder.ConnectionString))
            {
                using (var command = new SqlCommand(@"Exec dbo.sp_attach_db @dbname = N'" + EscapeSqlString(_DataBaseName) + @"',
  @filename1 = N'" + EscapeSqlString(mdf_file_path) + @"',
  @filename2 = N'" + EscapeSqlString(ldf_file_path) + "' ", connection))
                {
                    try
                    {
                        connection.Open();
                        command.ExecuteNonQuery();
                        connection.Close();
                        _error = "";
                        builder.InitialCatalog = _DataBaseName;
                        _newConnectionString = builder.ConnectionString;
                        return true;
                    }
                    catch (Exception ex)
                    {
                        connection.Close();
                        _error = ex.Message;
                        _newConnectionString = "";
                        return false;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted T-SQL literal. For example, a'b
        /// becomes a''b. Null returns null, which concatenation then treats as an empty string.
        /// </summary>
        private static string EscapeSqlString(string value)
        {
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// Doubles closing brackets so a value can sit inside a [ ] delimited identifier. For
        /// example, a]b becomes a]]b.
        /// </summary>
        private static string EscapeSqlName(string value)
        {
            return value?.Replace("]", "]]");
        }
    }
}
