// Stand-in for ElveVoLib's ElveVoMySQLService (the maker's library, not available): this system
// has no Windows service manager, so the "MySQL" service is a registration file holding the bin
// folder, and starting it runs <bin>/mysqld in the background.
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace ElveVoLib
{
    public static class ElveVoMySQLService
    {
        private const string ServiceName = "MySQL";
        private const int Port = 3306;
        private const int StartTimeoutMs = 30000;

        private static string RegistrationFile(string name)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "ElveVo", "services", name);
        }

        /// <summary>
        /// Registers the MySQL service for the server in the given bin folder.
        /// </summary>
        public static void CreateMySQLService(string binPath)
        {
            var file = RegistrationFile(ServiceName);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, binPath);
        }

        public static bool ServiceExists(string name)
        {
            return File.Exists(RegistrationFile(name));
        }

        public static bool ServiceIsRunning(string name)
        {
            return ServiceExists(name) && ElveVoFunctions.IsProcessRunning("mysqld");
        }

        /// <summary>
        /// Starts the registered server in the background and returns once it answers on its port,
        /// when it ends, or after 30 seconds.
        /// </summary>
        public static void StartService(string name)
        {
            if (!ServiceExists(name)) throw new InvalidOperationException("Service " + name + " was not found.");
            var bin = File.ReadAllText(RegistrationFile(name)).Trim();
            var server = Process.Start(new ProcessStartInfo(Path.Combine(bin, "mysqld"), "--user=mysql")
            {
                WorkingDirectory = bin,
                UseShellExecute = false
            });
            var watch = Stopwatch.StartNew();
            while (!server.HasExited && !Answers() && watch.ElapsedMilliseconds < StartTimeoutMs)
                Thread.Sleep(250);
        }

        private static bool Answers()
        {
            try
            {
                using (var client = new TcpClient())
                {
                    client.Connect("127.0.0.1", Port);
                    return true;
                }
            }
            catch (SocketException)
            {
                return false;
            }
        }
    }
}
