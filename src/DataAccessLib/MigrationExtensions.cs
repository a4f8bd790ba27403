/*
 * Builds T-SQL text for data and schema maintenance in Entity Framework 6 migrations.
 * ReplaceStringValueInAllTables only returns a script and leaves running it to the caller.
 * DeleteDefaultContraint queues its script on a migration as a SqlOperation. Both pass caller
 * values through EscapeSqlLiteral before placing them inside N'...' literals.
 */
using System.Data.Entity.Migrations.Infrastructure;
using System.Data.Entity.Migrations.Model;

namespace DataAccessLib
{
    public static class MigrationExtensions
    {
        public static string ReplaceStringValueInAllTables(string stringToFind, string stringToReplace)
        {
            // The script walks nvarchar and varchar columns of user tables and skips names
            // containing BinaryData, (max) columns (max_length -1 fails max_length>0) and
            // varchar(8000). It updates only rows that contain the search text. Lengths come from
            // DATALENGTH/2, which counts nvarchar characters including trailing spaces. For
            // example, replacing with "abc" gives @replaceLength 3, so nvarchar columns need at
            // least 6 bytes and varchar columns at least 3. With empty find and replace values,
            // the nvarchar threshold falls back to 10. GROUP BY collapses the duplicate rows
            // produced by the index and key joins.
            var query =
                @"DECLARE @stringToFind nvarchar(max) = N'" + EscapeSqlLiteral(stringToFind) + @"',
                        @stringToReplace nvarchar(max) = N'" + EscapeSqlLiteral(stringToReplace) + @"'
                DECLARE @findLength int = DATALENGTH(@stringToFind) / 2,
                        @replaceLength int = DATALENGTH(@stringToReplace) / 2

                DECLARE @TABLE_NAME varchar(100),
                        @PK_NAME varchar(100),
                        @COL_NAME varchar(100),
                        @strsql nvarchar(max),
                        @type varchar(50),
                        @max_length smallint,
                        @is_nullable bit

                DECLARE cur CURSOR FAST_FORWARD FOR 
                SELECT object_schema_name(o.object_id) + '.' +  o.name as TABLE_NAME,Cols.name as COL_NAME, Types.name as TYPE , Cols.max_length,Cols.is_nullable, MAX(isnull(IDX.name,KCU.COLUMN_NAME)) as PK_NAME 
                FROM sys.objects o 
                inner join sys.all_columns as cols on cols.object_id=o.object_id
                left outer join sys.types as Types on Types.user_type_id = cols.user_type_id
                left outer join sys.index_columns as IDXCol on IDXCol.object_id=o.object_id and IDXCol.column_id=Cols.column_id
                left outer join sys.indexes as IDX on IDX.index_id=IDXCol.index_id
                LEFT OUTER JOIN INFORMATION_SCHEMA.KEY_COLUMN_USAGE KCU on object_schema_name(o.object_id) = KCU.TABLE_SCHEMA and o.name = KCU.TABLE_NAME
                WHERE (O.type='U' and cols.name not like '%BinaryData%')
                AND ((Types.name='nvarchar' and (cols.max_length>0 and cols.max_length >= CASE WHEN @replaceLength * 2 > 0 OR @findLength > @replaceLength THEN @replaceLength * 2 ELSE 10 END) and (cols.max_length= 0 or cols.max_length >= @replaceLength * 2))
                OR (Types.name ='varchar' and (cols.max_length>0 and cols.max_length >= @replaceLength) and (cols.max_length=0 or cols.max_length >= @replaceLength))) and not (Types.name = 'varchar' and Cols.max_length = 8000)
                GROUP BY object_schema_name(o.object_id) + '.' +  o.name, Cols.name, Types.name, Cols.max_length, Cols.is_nullable
                ORDER BY TABLE_NAME,COL_NAME

                OPEN cur
                FETCH NEXT FROM cur INTO  @TABLE_NAME,@COL_NAME,@type,@max_length,@is_nullable,@PK_NAME
                WHILE @@FETCH_STATUS = 0
                BEGIN
                    EXEC('select '''+@TABLE_NAME+'''')
                    set @strsql=N'update '+@TABLE_NAME+N' set '+@COL_NAME+N' = replace('+@COL_NAME+N', @find, @replace)  where  '+
                                N' ' + @COL_NAME + N' IS NOT NULL AND ' + @COL_NAME + N' LIKE N''%'' + @find + N''%'''
                    EXEC sp_executesql @strsql, N'@find nvarchar(max), @replace nvarchar(max)', @stringToFind, @stringToReplace
		                FETCH NEXT FROM cur INTO @TABLE_NAME,@COL_NAME,@type,@max_length,@is_nullable,@PK_NAME
                END
                CLOSE cur
                DEALLOCATE cur";
            // Inside the loop, each table name is echoed as its own result set before that table
            // is updated. The search and replacement values reach sp_executesql as parameters and
            // are not spliced into the update text.
            return query;
        }

        public static void DeleteDefaultContraint(this IDbMigration migration, string tableName, string colName, bool suppressTransaction = false)
        {
            // Finds the default constraint bound to colName on tableName through the sys catalog
            // views and drops it with ALTER TABLE. When no constraint exists, @ConstraintName
            // stays NULL and nothing runs. The table name is matched without a schema and wrapped
            // in QUOTENAME.
            SqlOperation utilityOperation = new SqlOperation(string.Format(@"DECLARE @TableName sysname = N'{0}', @ColumnName sysname = N'{1}', @ConstraintName sysname, @Sql nvarchar(max); SELECT @ConstraintName = dc.name FROM SYS.objects o, SYS.objects t, SYS.COLUMNS c, SYS.default_constraints dc WHERE o.[type] LIKE '%DEFAULT%' AND t.name LIKE @TableName AND c.name LIKE @ColumnName AND o.[parent_object_id] = t.[object_id] AND c.[default_object_id] = o.[object_id] AND c.[object_id] = t.[object_id] AND dc.[object_id] = o.[object_id] AND dc.[parent_column_id] = c.[column_id]; IF @ConstraintName IS NOT NULL BEGIN SET @Sql = N'ALTER TABLE ' + QUOTENAME(@TableName) + N' DROP CONSTRAINT ' + QUOTENAME(@ConstraintName); EXEC sp_executesql @Sql END;", EscapeSqlLiteral(tableName), EscapeSqlLiteral(colName)), null)
            {
                // Copying the flag onto the operation lets a caller ask for this SQL to run
                // outside the migration transaction.
                SuppressTransaction = suppressTransaction
            };
            migration.AddOperation(utilityOperation);

        }

        private static string EscapeSqlLiteral(string value)
        {
            // Null becomes an empty string, and each single quote is doubled so the value stays
            // inside its literal, for example O'Brien becomes O''Brien.
            return (value ?? string.Empty).Replace("'", "''");
        }
    }
}
