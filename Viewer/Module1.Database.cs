using System;
using System.Data.SqlServerCe;
using System.IO;

internal partial class Module1
{
    /// <summary>
    /// The schema version kept in the Version table.
    /// </summary>
    internal const uint DatabaseVersion = 1;

    /// <summary>
    /// The tables the recorder writes and the viewer reads: each part of an activity is stored once
    /// and the Activity rows refer to them by id. Types and statements are those SQL Server Compact
    /// and SQLite both take.
    /// </summary>
    static readonly string[] schema =
    {
        "CREATE TABLE Version (Version INT NOT NULL)",
        "CREATE TABLE Environment (Id INT NOT NULL PRIMARY KEY, Name NVARCHAR(4000) NOT NULL)",
        "CREATE TABLE Solution (Id INT NOT NULL PRIMARY KEY, FullName NVARCHAR(4000) NOT NULL)",
        "CREATE TABLE Project (Id INT NOT NULL PRIMARY KEY, Name NVARCHAR(4000) NOT NULL, UniqueName NVARCHAR(4000) NOT NULL)",
        "CREATE TABLE Document (Id INT NOT NULL PRIMARY KEY, FullName NVARCHAR(4000) NOT NULL, ProjectId INT NULL)",
        "CREATE TABLE Window (Id INT NOT NULL PRIMARY KEY, Caption NVARCHAR(4000) NOT NULL)",
        "CREATE TABLE Activity (Time DATETIME NOT NULL, EnvironmentId INT NOT NULL, SolutionId INT NULL, ProjectId INT NULL, DocumentId INT NULL, WindowId INT NULL)",
    };

    /// <summary>
    /// VisualTimeSpent.sdf in the folder that VISUALTIMESPENT_DATA names, else in the user's local
    /// application data.
    /// </summary>
    internal static string DatabaseFileName()
    {
        string folder = Environment.GetEnvironmentVariable("VISUALTIMESPENT_DATA");
        if (string.IsNullOrEmpty(folder))
        {
            folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "VisualTimeSpent");
        }
        Directory.CreateDirectory(folder);
        return Path.Combine(folder, "VisualTimeSpent.sdf");
    }

    /// <summary>
    /// Opens the database, creating it with its schema and Version row when the file is new. The
    /// connection handle is kept at offset 0, where Storage_Destroy closes and frees it.
    /// </summary>
    internal static unsafe Storage* Storage_Construct(Storage* storage, string file)
    {
        string connection_string = "Data Source=" + file;
        bool is_new = !File.Exists(file);
        if (is_new)
        {
            new SqlCeEngine(connection_string).CreateDatabase();
        }
        SqlCeConnection connection = new SqlCeConnection(connection_string);
        connection.Open();
        AllocConnectionHandle((ConnectionHandleSlot*)storage, connection);
        if (is_new)
        {
            foreach (string statement in schema)
            {
                using (SqlCeCommand command = new SqlCeCommand(statement, connection))
                {
                    command.ExecuteNonQuery();
                }
            }
            InsertVersionRecord(connection, DatabaseVersion);
        }
        return storage;
    }
}
