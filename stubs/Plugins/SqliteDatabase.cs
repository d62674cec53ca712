// Stand-in for the SqliteDatabase/DataTable/DataRow plug-in that the scripts call. It hands on to
// Microsoft.Data.Sqlite; the database file lives in the persistent data folder.
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Data.Sqlite;
using UnityEngine;

public class DataRow : Dictionary<string, object>
{
    /// <summary>Null for SQL NULL or an unknown column.</summary>
    public new object this[string column]
    {
        get => TryGetValue(column, out var v) ? v : null;
        set => base[column] = value;
    }
}

public class DataTable
{
    public List<string> Columns { get; } = new List<string>();
    public List<DataRow> Rows { get; } = new List<DataRow>();
}

public class SqliteDatabase
{
    readonly string path;

    public SqliteDatabase(string dbName)
    {
        path = Path.Combine(Application.persistentDataPath, dbName);
    }

    public string FilePath => path;

    SqliteConnection Open()
    {
        var c = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path, Pooling = false }.ToString());
        c.Open();
        return c;
    }

    static SqliteCommand Command(SqliteConnection c, string query, object[] args)
    {
        var cmd = c.CreateCommand();
        cmd.CommandText = query;
        for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("$" + i, args[i] ?? DBNull.Value);
        return cmd;
    }

    /// <summary>Values may be passed as parameters $0, $1, ...</summary>
    public void ExecuteNonQuery(string query, params object[] args)
    {
        using var c = Open();
        using var cmd = Command(c, query, args);
        cmd.ExecuteNonQuery();
    }

    public DataTable ExecuteQuery(string query, params object[] args)
    {
        using var c = Open();
        using var cmd = Command(c, query, args);
        using var r = cmd.ExecuteReader();
        var t = new DataTable();
        for (int i = 0; i < r.FieldCount; i++) t.Columns.Add(r.GetName(i));
        while (r.Read())
        {
            var row = new DataRow();
            for (int i = 0; i < r.FieldCount; i++)
            {
                object v = r.IsDBNull(i) ? null : r.GetValue(i);
                if (v is long l && l >= int.MinValue && l <= int.MaxValue) v = (int)l;
                row[r.GetName(i)] = v;
            }
            t.Rows.Add(row);
        }
        return t;
    }
}
