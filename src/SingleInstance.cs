using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Threading;
using System.Windows;

namespace App
{
    /// <summary>
    /// Lets one process of the application run at a time: the first claims a named mutex and
    /// listens on a named pipe, and each later launch hands its arguments over that pipe.
    /// </summary>
    public static class SingleInstance<T> where T : Application, IComponentHost
    {
        private static Mutex singleInstanceMutex;

        /// <summary>
        /// True only for the first process that claims the name. A later launch sends its
        /// command-line arguments to the first instance and returns false.
        /// </summary>
        public static bool InitializeAsFirstInstance(string uniqueName)
        {
            string name = string.Concat(uniqueName, Environment.UserName);
            bool isFirstInstance;
            singleInstanceMutex = new Mutex(true, name, out isFirstInstance);
            if (isFirstInstance)
            {
                new Thread(ListenForArguments) { IsBackground = true }.Start(name);
                return true;
            }

            string[] args = Environment.GetCommandLineArgs().Skip(1).ToArray();
            using (var client = new NamedPipeClientStream(".", name, PipeDirection.Out))
            {
                try
                {
                    client.Connect(5000);
                }
                catch (TimeoutException)
                {
                    return false;
                }
                var writer = new BinaryWriter(client);
                writer.Write(args.Length);
                foreach (string arg in args)
                {
                    writer.Write(arg);
                }
                writer.Flush();
            }
            return false;
        }

        /// <summary>
        /// Releases the name that the first instance claimed.
        /// </summary>
        public static void Cleanup()
        {
            if (singleInstanceMutex != null)
            {
                singleInstanceMutex.ReleaseMutex();
                singleInstanceMutex.Dispose();
                singleInstanceMutex = null;
            }
        }

        /// <summary>
        /// Takes the arguments of each later launch and hands them to the application on its UI
        /// thread.
        /// </summary>
        private static void ListenForArguments(object pipeName)
        {
            while (true)
            {
                using (var server = new NamedPipeServerStream((string)pipeName, PipeDirection.In))
                {
                    server.WaitForConnection();
                    var reader = new BinaryReader(server);
                    var args = new List<string>();
                    for (int count = reader.ReadInt32(); count > 0; count--)
                    {
                        args.Add(reader.ReadString());
                    }

                    Application application = Application.Current;
                    if (application != null)
                    {
                        application.Dispatcher.BeginInvoke(new Action(() => ((T)application).TryHandleArguments(args)));
                    }
                }
            }
        }
    }
}
