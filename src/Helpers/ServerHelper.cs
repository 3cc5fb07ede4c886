using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Net.Sockets;

namespace elevator_desktop.Helpers
{
    public static class ServerHelper
    {
        public static void EnsureServerIsRunning()
        {
            // 1. Check if port 8000 is listening
            if (IsServerRunning(8000))
            {
                return;
            }

            // 2. Try to start it automatically
            try 
            {
                // Start point for the upward search; for a desktop app this is usually the build
                // output folder.
                string currentDir = AppDomain.CurrentDomain.BaseDirectory;
                
                // Search upwards for artisan
                string projectRoot = FindArtisanFile(currentDir);
                
                // Fallback path check if needed
                if (string.IsNullOrEmpty(projectRoot))
                {
                    // The ".." segments are not resolved; the combined path is used as-is as the
                    // working directory.
                    string potentialRoot = Path.Combine(currentDir, "..", "..", "..", "..", "..");
                    if (File.Exists(Path.Combine(potentialRoot, "artisan")))
                    {
                        projectRoot = potentialRoot;
                    }
                }

                if (!string.IsNullOrEmpty(projectRoot))
                {
                   StartLaravelServer(projectRoot);
                   // Give it a moment to start
                   Thread.Sleep(5000);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("Server startup error: " + ex.Message);
            }
        }

        private static string FindArtisanFile(string startDir)
        {
            try
            {
                var dir = startDir;
                // Checks the start folder plus up to nine ancestors: i=0 is startDir itself and
                // i=9 is its ninth parent.
                for (int i = 0; i < 10; i++) // Limit depth
                {
                    if (string.IsNullOrEmpty(dir)) break;
                    
                    // Check for artisan in this dir
                    if (File.Exists(Path.Combine(dir, "artisan")))
                    {
                        return dir;
                    }

                    // Move up
                    var parent = Directory.GetParent(dir);
                    // Stops at the filesystem root, where there is no parent or the parent
                    // resolves to the same path.
                    if (parent == null || parent.FullName == dir) break;
                    dir = parent.FullName;
                }
            }
            catch {}
            // Null means either no artisan file within range or an exception such as denied
            // access.
            return null;
        }

        private static bool IsServerRunning(int port)
        {
            try
            {
                using (var client = new TcpClient())
                {
                    var result = client.BeginConnect("127.0.0.1", port, null, null);
                    // BeginConnect plus WaitOne gives a one-second timeout. A refused connection
                    // ends the wait early, EndConnect then throws, and the catch returns false.
                    var success = result.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(1));
                    if (!success) return false;
                    
                    client.EndConnect(result);
                    return true; 
                }
            }
            catch
            {
                return false;
            }
        }

        private static void StartLaravelServer(string projectPath)
        {
            try
            {
                // cmd /c resolves php from PATH. The returned Process is discarded, so this class
                // never stops the server.
                var psi = new ProcessStartInfo
                {
                    FileName = "cmd.exe",
                    Arguments = "/c php artisan serve --port=8000",
                    WorkingDirectory = projectPath,
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    WindowStyle = ProcessWindowStyle.Hidden,
                    RedirectStandardOutput = false,
                    RedirectStandardError = false 
                };
                
                Process.Start(psi);
            }
            catch (Exception ex)
            {
                 System.Diagnostics.Debug.WriteLine("Failed to start process: " + ex.Message);
            }
        }
    }
}
