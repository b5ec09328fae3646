using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using RouterModuleStub;
using Xunit;

// The forms, the static literals and the settings file next to the executable are shared.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RouterTool.Tests
{
    /// <summary>
    /// The program's own parts as it joins them, the module stand-in on a free loopback port, and
    /// reflection onto the forms' private members.
    /// </summary>
    static class Harness
    {
        /// <summary>The folder of the executable: here the test host's, so the settings file and
        /// Bin/ are looked up there, and the tests run from it as the program runs from its own.</summary>
        public static readonly string ExeDir = Application.StartupPath;
        public static readonly string Ini = Path.Combine(ExeDir, "RouterTool.ini");
        /// <summary>Options that only firmware from version 7 (rtr7, rtr8), 13 (rtra, rtr9) or 16 on has.</summary>
        public static readonly string[] LaterOptions = { "rtr7", "rtr8", "rtra", "rtr9", "rtrd", "rtrb", "rtrc" };

        static Harness()
        {
            Environment.CurrentDirectory = ExeDir;
            // A message box left open would hold the run; end it instead.
            new Thread(() => { Thread.Sleep(TimeSpan.FromMinutes(10)); Environment.Exit(3); }) { IsBackground = true }.Start();
        }

        public static RouterModule Module(byte version = 16)
        {
            RouterModule module = new RouterModule(version);
            module.Start(0);
            return module;
        }

        public static void PointAt(ConnectionProcessor connection, int port)
        {
            connection.CurrentConnParams.ConnType = CONNECTION_TYPES.ETHERNET;
            connection.CurrentConnParams.IP1 = 127;
            connection.CurrentConnParams.IP2 = 0;
            connection.CurrentConnParams.IP3 = 0;
            connection.CurrentConnParams.IP4 = 1;
            connection.CurrentConnParams.PortTCP = (ushort)port;
        }

        public static ConnectionProcessor Ethernet(int port)
        {
            ConnectionProcessor connection = new ConnectionProcessor();
            PointAt(connection, port);
            return connection;
        }

        /// <summary>The main window as Program.Main starts it: shown, so its Shown handler ran.</summary>
        public static RouterToolForm Form()
        {
            RouterToolForm form = new RouterToolForm();
            form.Show();
            Pump();
            Assert.NotNull(Get<Router>(form, "router"));
            return form;
        }

        /// <summary>The main window connected over Ethernet through its Router menu.</summary>
        public static RouterToolForm ConnectedForm(RouterModule module)
        {
            RouterToolForm form = Form();
            PointAt(Get<ConnectionProcessor>(form, "connProcessor"), module.Port);
            Call(form, "UpdatePorts");
            Get<ToolStripMenuItem>(form, "toolStripMenuItem_connectEthernet").PerformClick();
            Assert.True(Get<ConnectionProcessor>(form, "connProcessor").ConnectionSet);
            return form;
        }

        public static void AssertSameSettings(RouterParams expected, RouterParams actual)
        {
            foreach (PropertyInfo property in typeof(RouterParams).GetProperties())
                Assert.Equal(property.GetValue(expected), property.GetValue(actual));
        }

        public static void Pump()
        {
            for (int i = 0; i < 5; i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            MethodInfo method = owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public,
                                                          null, args.Select(a => a.GetType()).ToArray(), null);
            try
            {
                return method.Invoke(owner, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>Waits up to five seconds for a condition that another thread brings about.</summary>
        public static void WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 250 && !condition(); i++)
                Thread.Sleep(20);
            Assert.True(condition());
        }
    }

    /// <summary>A serial line to the module stand-in: socat's pseudo-terminal joined to its port.</summary>
    sealed class SerialLink : IDisposable
    {
        readonly Process socat;
        public readonly string Path;

        public SerialLink(RouterModule module)
        {
            Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "routertool-tty-" + module.Port);
            socat = Process.Start(new ProcessStartInfo("socat",
                string.Format("pty,link={0},raw,echo=0 tcp:127.0.0.1:{1}", Path, module.Port)) { UseShellExecute = false });
            Harness.WaitFor(() => File.Exists(Path));
        }

        public void Dispose()
        {
            if (!socat.HasExited)
                socat.Kill();
            socat.WaitForExit();
        }
    }

    /// <summary>A peer that answers each command line with the next answer it was given, and
    /// hangs up on a line when it has none left.</summary>
    sealed class ScriptedPeer : IDisposable
    {
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        readonly Queue<string> answers;
        public readonly List<string> Received = new List<string>();

        public ScriptedPeer(params string[] answers)
        {
            this.answers = new Queue<string>(answers);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        void Serve()
        {
            using (TcpClient client = listener.AcceptTcpClient())
            {
                NetworkStream stream = client.GetStream();
                StringBuilder line = new StringBuilder();
                int b;
                while ((b = stream.ReadByte()) != -1)
                {
                    if (b != '\r')
                    {
                        line.Append((char)b);
                        continue;
                    }
                    lock (Received) Received.Add(line.ToString());
                    line.Clear();
                    if (answers.Count == 0)
                        break;
                    byte[] answer = Encoding.ASCII.GetBytes(answers.Dequeue() + "\r\n");
                    stream.Write(answer, 0, answer.Length);
                }
            }
        }

        public void Dispose()
        {
            listener.Stop();
        }
    }
}
