// Stand-in for SQL Server's Entity Framework 6 provider (System.Data.SqlClient with
// EntityFramework.SqlServer): the command and its reader. SQL Server lets several readers stay
// open on one connection (MultipleActiveResultSets); PostgreSQL does not, so each result is read
// fully and the connection freed before the reader is handed on.
namespace SqlServerOnPostgres
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using Npgsql;

    public class PgCommand : DbCommand, ICloneable
    {
        PgConnection _connection;
        PgTransaction _transaction;

        public NpgsqlCommand Inner { get; } = new NpgsqlCommand();

        public override string CommandText { get => Inner.CommandText; set => Inner.CommandText = value; }
        public override int CommandTimeout { get => Inner.CommandTimeout; set => Inner.CommandTimeout = value; }
        public override CommandType CommandType { get => Inner.CommandType; set => Inner.CommandType = value; }
        /// <summary>
        /// DesignTimeVisible starts false here and is only stored, whereas SqlCommand starts it
        /// true.
        /// </summary>
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get => Inner.UpdatedRowSource; set => Inner.UpdatedRowSource = value; }
        protected override DbParameterCollection DbParameterCollection => Inner.Parameters;

        protected override DbConnection DbConnection
        {
            get => _connection;
            set
            {
                _connection = (PgConnection)value;
                Inner.Connection = _connection?.Inner;
            }
        }

        protected override DbTransaction DbTransaction
        {
            get => _transaction;
            set
            {
                _transaction = (PgTransaction)value;
                Inner.Transaction = _transaction?.Inner;
            }
        }

        public override void Cancel() => Inner.Cancel();
        public override void Prepare() => Inner.Prepare();
        /// <summary>
        /// Parameters are NpgsqlParameter, not SqlParameter, so SqlDbType and other SqlClient-only
        /// members are not there.
        /// </summary>
        protected override DbParameter CreateDbParameter() => new NpgsqlParameter();
        public override int ExecuteNonQuery() => Inner.ExecuteNonQuery();

        public override object ExecuteScalar()
        {
            using (var reader = ExecuteDbDataReader(CommandBehavior.Default))
                return reader.Read() && reader.FieldCount > 0 ? reader.GetValue(0) : null;
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
            => new PgBufferedReader(Inner.ExecuteReader(behavior & ~(CommandBehavior.SequentialAccess | CommandBehavior.CloseConnection)));

        public object Clone()
        {
            var clone = new PgCommand
            {
                CommandText = CommandText,
                CommandTimeout = CommandTimeout,
                CommandType = CommandType,
                Connection = Connection,
                Transaction = Transaction,
            };
            foreach (NpgsqlParameter parameter in Inner.Parameters)
                clone.Inner.Parameters.Add(parameter.Clone());
            return clone;
        }
    }

    /// <summary>
    /// Holds every row of every result of a command. Typed reads convert the stored value, so a
    /// bigint read as int or a smallint read as byte works as on SQL Server.
    /// </summary>
    public class PgBufferedReader : DbDataReader
    {
        class Result
        {
            public string[] Names;
            public Type[] Types;
            public string[] TypeNames;
            public readonly List<object[]> Rows = new List<object[]>();
        }

        readonly List<Result> _results = new List<Result>();
        int _result;
        int _row = -1;
        bool _closed;

        public PgBufferedReader(DbDataReader reader)
        {
            using (reader)
            {
                do
                {
                    int count = reader.FieldCount;
                    var result = new Result { Names = new string[count], Types = new Type[count], TypeNames = new string[count] };
                    for (int i = 0; i < count; i++)
                    {
                        result.Names[i] = reader.GetName(i);
                        result.Types[i] = reader.GetFieldType(i);
                        result.TypeNames[i] = reader.GetDataTypeName(i);
                    }
                    while (reader.Read())
                    {
                        var values = new object[count];
                        reader.GetValues(values);
                        result.Rows.Add(values);
                    }
                    _results.Add(result);
                }
                while (reader.NextResult());
            }
            RecordsAffected = reader.RecordsAffected;
        }

        Result Current => _result < _results.Count ? _results[_result] : null;

        public override int RecordsAffected { get; }
        public override int Depth => 0;
        public override bool IsClosed => _closed;
        public override int FieldCount => Current?.Names.Length ?? 0;
        public override bool HasRows => Current != null && Current.Rows.Count > 0;
        public override object this[int ordinal] => GetValue(ordinal);
        public override object this[string name] => GetValue(GetOrdinal(name));

        public override bool Read() => Current != null && ++_row < Current.Rows.Count;

        public override bool NextResult()
        {
            _result++;
            _row = -1;
            return _result < _results.Count;
        }

        /// <summary>
        /// Close only sets the flag, and reads still work afterwards from the buffered rows because
        /// no read checks it. SqlDataReader throws InvalidOperationException on reads after Close.
        /// </summary>
        public override void Close() => _closed = true;
        public override object GetValue(int ordinal) => Current.Rows[_row][ordinal];
        public override bool IsDBNull(int ordinal) => GetValue(ordinal) is DBNull;
        public override string GetName(int ordinal) => Current.Names[ordinal];
        public override Type GetFieldType(int ordinal) => Current.Types[ordinal];
        public override string GetDataTypeName(int ordinal) => Current.TypeNames[ordinal];

        public override int GetOrdinal(string name)
        {
            int i = Array.IndexOf(Current.Names, name);
            if (i < 0)
                i = Array.FindIndex(Current.Names, n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
            if (i < 0)
                throw new IndexOutOfRangeException(name);
            return i;
        }

        public override int GetValues(object[] values)
        {
            int count = Math.Min(values.Length, FieldCount);
            Array.Copy(Current.Rows[_row], values, count);
            return count;
        }

        public override bool GetBoolean(int ordinal) => Convert.ToBoolean(GetValue(ordinal));
        public override byte GetByte(int ordinal) => Convert.ToByte(GetValue(ordinal));
        public override char GetChar(int ordinal) => Convert.ToChar(GetValue(ordinal));
        public override DateTime GetDateTime(int ordinal) => Convert.ToDateTime(GetValue(ordinal));
        public override decimal GetDecimal(int ordinal) => Convert.ToDecimal(GetValue(ordinal));
        public override double GetDouble(int ordinal) => Convert.ToDouble(GetValue(ordinal));
        public override float GetFloat(int ordinal) => Convert.ToSingle(GetValue(ordinal));
        public override Guid GetGuid(int ordinal) => (Guid)GetValue(ordinal);
        public override short GetInt16(int ordinal) => Convert.ToInt16(GetValue(ordinal));
        public override int GetInt32(int ordinal) => Convert.ToInt32(GetValue(ordinal));
        public override long GetInt64(int ordinal) => Convert.ToInt64(GetValue(ordinal));
        public override string GetString(int ordinal) => Convert.ToString(GetValue(ordinal));

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
            => Copy((byte[])GetValue(ordinal), dataOffset, buffer, bufferOffset, length);

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
            => Copy(GetString(ordinal).ToCharArray(), dataOffset, buffer, bufferOffset, length);

        static long Copy<T>(T[] data, long dataOffset, T[] buffer, int bufferOffset, int length)
        {
            if (buffer == null)
                return data.Length;
            int count = (int)Math.Max(0, Math.Min(length, data.Length - dataOffset));
            Array.Copy(data, dataOffset, buffer, bufferOffset, count);
            return count;
        }

        public override IEnumerator GetEnumerator() => new DbEnumerator(this);
    }
}
