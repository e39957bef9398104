// Stand-in for the Zalvovia product, which owns the database, writes the add-ons' registry values
// and starts them. Usage: Launcher <database file> <program exe> [application number, default 1]
// It creates the database file (db/schema.sql plus sample.sql) when it is missing, writes the
// registry values for the application (never LastAuth) and starts the program with mono.
// Mono keeps HKEY_CURRENT_USER in $HOME/.mono/registry: start it with HOME set to a folder of its own.
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using Mono.Data.Sqlite;

static class Launcher
{
    static readonly string[] AppDescriptions = { "", "Zalvovia Property Management", "Zalvovia Contract Management",
        "Zalvovia Self Storage", "Zalvovia Vehicle Hire", "Zalvovia Equipment Hire", "Zalvovia Hospitality" };

    static int Main(string[] args)
    {
        if (args.Length < 2)
        {
            Console.Error.WriteLine("Usage: Launcher <database file> <program exe> [application number, default 1]");
            return 2;
        }
        string dbFile = Path.GetFullPath(args[0]);
        int application = args.Length > 2 ? int.Parse(args[2]) : 1;

        if (!File.Exists(dbFile))
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            SqliteConnection.CreateFile(dbFile);
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + dbFile + ";Version=3"))
            {
                connection.Open();
                SqliteCommand command = connection.CreateCommand();
                command.CommandText = File.ReadAllText(Path.Combine(dir, "schema.sql")) + File.ReadAllText(Path.Combine(dir, "sample.sql"));
                command.ExecuteNonQuery();
            }
        }

        using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Zalvovia"))
            key.SetValue("Application", application.ToString());
        using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\" + AppDescriptions[application]))
        {
            key.SetValue("Path", dbFile);
            key.SetValue("TPInterface", "0");
            key.SetValue("EvolutionDB", "");
        }

        Process program = Process.Start(new ProcessStartInfo("mono", "\"" + Path.GetFullPath(args[1]) + "\"") { UseShellExecute = false });
        program.WaitForExit();
        return program.ExitCode;
    }
}
