/*
 * Stores one user activity in a SQL Server Compact database. Each part whose flag byte is set
 * (solution, project, document, window) is turned into a row id by FindOrInsertRow.
 * FindOrInsertRow looks the key up and otherwise inserts a row with the next id. An Activity row
 * then refers to those ids, and absent parts stay DBNull so their columns are NULL. The project is
 * resolved before the document because the document row carries its id as ProjectId.
 * Storage_GetEnvironmentId resolves an environment name the same way.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;

internal partial class Module1
{
    /// <summary>
    /// Writes the activity: each of its parts is inserted once and the Activity row refers to
    /// them by id (UserActivity layout in Module1.Recorder.cs).
    /// </summary>
    internal static unsafe void Storage_WriteActivity(Storage* storage, UserActivity* activity)
    {
        SqlCeConnection connection = ConnectionHandle_Get((boost.signals2.detail.uf*)storage);
        byte* a = (byte*)activity;
        // DBNull is the default for each part, so an Activity row with no window gets a NULL
        // WindowId.
        object solution = DBNull.Value;
        object project = DBNull.Value;
        object document = DBNull.Value;
        object window = DBNull.Value;
        // The flag byte at offset 16 gates the solution string at 20; each later part follows the
        // same flag-then-string pattern.
        if (*(a + 16) != 0)
        {
            solution = FindOrInsertRow(connection, "Solution", "FullName", RecorderWideString_ToString((std.RecorderWideString*)(a + 20)), null, null);
        }
        if (*(a + 48) != 0)
        {
            // The lookup key is the string at 80 (52 + 28), and Name comes from 52. Name is
            // written only when the row is first inserted.
            project = FindOrInsertRow(connection, "Project", "UniqueName", RecorderWideString_ToString((std.RecorderWideString*)(a + 52 + 28)), "Name", RecorderWideString_ToString((std.RecorderWideString*)(a + 52)));
        }
        if (*(a + 108) != 0)
        {
            // project is a boxed int or DBNull, so FindOrInsertRow binds it as Int and an unknown
            // project stores a NULL ProjectId.
            document = FindOrInsertRow(connection, "Document", "FullName", RecorderWideString_ToString((std.RecorderWideString*)(a + 112)), "ProjectId", project);
        }
        if (*(a + 200) != 0)
        {
            window = FindOrInsertRow(connection, "Window", "Caption", RecorderWideString_ToString((std.RecorderWideString*)(a + 204)), null, null);
        }
        using (SqlCeCommand command = new SqlCeCommand("INSERT INTO Activity (Time, EnvironmentId, SolutionId, ProjectId, DocumentId, WindowId) VALUES (@time, @environment, @solution, @project, @document, @window)", connection))
        {
            // The long at offset 8 is read as DateTime ticks.
            AddParameter(command, "@time", SqlDbType.DateTime, new DateTime(*(long*)(a + 8)));
            // The environment id sits at offset 0 as a uint and is bound as an int.
            AddParameter(command, "@environment", SqlDbType.Int, (int)*(uint*)a);
            AddParameter(command, "@solution", SqlDbType.Int, solution);
            AddParameter(command, "@project", SqlDbType.Int, project);
            AddParameter(command, "@document", SqlDbType.Int, document);
            AddParameter(command, "@window", SqlDbType.Int, window);
            command.ExecuteNonQuery();
        }
    }

    internal static unsafe uint Storage_GetEnvironmentId(Storage* storage, EnvironmentInfo* environment)
    {
        return (uint)FindOrInsertRow(ConnectionHandle_Get((boost.signals2.detail.uf*)storage), "Environment", "Name", RecorderWideString_ToString((std.RecorderWideString*)environment), null, null);
    }

    /// <summary>
    /// The id of the row whose key column holds key; a new row, with the next id and the extra
    /// column, when there is none.
    /// </summary>
    static int FindOrInsertRow(SqlCeConnection connection, string table, string key_column, string key, string extra_column, object extra)
    {
        // Table and column names are concatenated into the text; only the key value goes in as a
        // parameter.
        using (SqlCeCommand find = new SqlCeCommand("SELECT Id FROM " + table + " WHERE " + key_column + " = @key", connection))
        {
            AddParameter(find, "@key", SqlDbType.NVarChar, key);
            object found = find.ExecuteScalar();
            // ExecuteScalar gives null when no row matches; a DBNull Id is also treated as not
            // found.
            if (found != null && found != DBNull.Value)
            {
                return Convert.ToInt32(found);
            }
        }
        int id;
        using (SqlCeCommand last = new SqlCeCommand("SELECT MAX(Id) FROM " + table, connection))
        {
            object max = last.ExecuteScalar();
            // An empty table makes MAX(Id) DBNull, so the first id is 1; with a max of 7 the new
            // id is 8.
            id = max == null || max == DBNull.Value ? 1 : Convert.ToInt32(max) + 1;
        }
        // For Project the text becomes "INSERT INTO Project (Id, UniqueName, Name) VALUES (@id,
        // @key, @extra)"; without an extra column, only Id and the key are inserted.
        string columns = extra_column == null ? "" : ", " + extra_column;
        string values = extra_column == null ? "" : ", @extra";
        using (SqlCeCommand insert = new SqlCeCommand("INSERT INTO " + table + " (Id, " + key_column + columns + ") VALUES (@id, @key" + values + ")", connection))
        {
            AddParameter(insert, "@id", SqlDbType.Int, id);
            AddParameter(insert, "@key", SqlDbType.NVarChar, key);
            if (extra_column != null)
            {
                // The type follows the runtime value: a string is bound as NVarChar, and anything
                // else as Int, including DBNull, which stores NULL.
                AddParameter(insert, "@extra", extra is string ? SqlDbType.NVarChar : SqlDbType.Int, extra);
            }
            insert.ExecuteNonQuery();
        }
        return id;
    }

    static void AddParameter(SqlCeCommand command, string name, SqlDbType type, object value)
    {
        SqlCeParameter parameter = new SqlCeParameter(name, type);
        parameter.Value = value;
        command.Parameters.Add(parameter);
    }
}
