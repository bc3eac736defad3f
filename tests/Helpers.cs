/*
 * Shared support for the tests. InProgram reruns one test method in a child mono process of this
 * assembly's own Main, giving tests that need dialogs, the cursor or a message loop a fresh
 * process; the child's exit code and output decide the outer assertion. Dialogs clicks modal
 * dialogs from a timer and waits while processing messages. Site serves the configured pages and
 * files over HTTP on a free loopback port. The assembly attribute turns off parallel runs, since
 * tests share the cursor, the current directory and the open forms.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Runs a test in a process of its own, started from this folder as the programs are started
    /// from theirs, so that Application.StartupPath is the folder that holds WebApps.
    /// </summary>
    public static class InProgram
    {
        /// <summary>
        /// BaseDirectory ends in a separator and StartupPath does not, so it is trimmed before the
        /// two are compared.
        /// </summary>
        static string Folder => AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');

        /// <summary>True inside the test's own process.</summary>
        public static bool Inside => Application.StartupPath == Folder;

        /// <summary>True inside that process; elsewhere starts it, waits and checks that the test passed there.</summary>
        public static bool Run(object test, [CallerMemberName] string method = null)
        {
            if (Inside) return true;
            // Runs Tests.exe under mono with the test's full type name and method name, which Main
            // reads back as args[0] and args[1]; CallerMemberName fills method with the calling
            // test's name.
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(Folder, "Tests.exe") + "\" " + test.GetType().FullName + " " + method)
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, WorkingDirectory = Folder };
            // MONO_IOMAP=all lets mono map Windows-style paths, for case and separators.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            // Sends the desktop folder to Desktop under the test folder, so any code that uses the
            // desktop stays inside it.
            start.EnvironmentVariables["XDG_DESKTOP_DIR"] = Path.Combine(Folder, "Desktop");
            var output = new StringBuilder();
            using (Process process = new Process { StartInfo = start })
            {
                // Both streams go into one buffer, which becomes the assertion message when the
                // child fails.
                process.OutputDataReceived += (sender, e) => output.AppendLine(e.Data);
                process.ErrorDataReceived += (sender, e) => output.AppendLine(e.Data);
                process.Start();
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();
                // A child still running after 60 s is killed; the second, parameterless
                // WaitForExit also waits until the redirected output has been read.
                if (!process.WaitForExit(60000)) process.Kill();
                process.WaitForExit();
                Assert.True(process.ExitCode == 0, output.ToString());
            }
            // False tells the test in the runner to skip its body, since the child has already run
            // it.
            return false;
        }

        [STAThread]
        static int Main(string[] args)
        {
            // In the child: the class is found by full name and instantiated, which runs its
            // constructor, such as the one that creates a temp folder.
            Type type = typeof(InProgram).Assembly.GetType(args[0]);
            object test = Activator.CreateInstance(type);
            try
            {
                type.GetMethod(args[1]).Invoke(test, null);
                return 0;
            }
            catch (TargetInvocationException e)
            {
                // An assertion failure arrives wrapped by Invoke; the inner exception goes to
                // stderr, where the parent collects it, and exit code 1 fails the parent's
                // assertion.
                Console.Error.WriteLine(e.InnerException);
                return 1;
            }
            finally
            {
                (test as IDisposable)?.Dispose();
            }
        }
    }

    /// <summary>Answers the dialogs that the code opens, in order, as a person would.</summary>
    public static class Dialogs
    {
        /// <summary>Each answer is the text of the button to click, or "file:" and a path to type and then Save or Open.</summary>
        public static void Answer(params string[] answers)
        {
            // Answers are used in order, each exactly once.
            var queue = new Queue<string>(answers);
            // A Forms timer ticks on the UI thread even inside a modal dialog's message loop, so
            // it can click while the code under test waits in ShowDialog.
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                {
                    string answer = queue.Peek();
                    var controls = All(form).ToList();
                    if (answer.StartsWith("file:"))
                    {
                        // In a file dialog the name box is the first editable ComboBox of exactly
                        // that type; "file:" is five characters long, so Substring(5) is the path.
                        ComboBox name = controls.OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                        if (name == null) continue;
                        name.Text = answer.Substring(5);
                        // The path is then confirmed with Save if the dialog has that button,
                        // otherwise with Open.
                        answer = controls.Any(c => c is Button && c.Text == "Save") ? "Save" : "Open";
                    }
                    Button button = controls.OfType<Button>().FirstOrDefault(b => b.Text == answer);
                    // When a form lacks the wanted button, the answer stays queued for a later
                    // tick.
                    if (button == null) continue;
                    queue.Dequeue();
                    // After the last answer is taken, the timer is disposed, so no further ticks
                    // look for dialogs.
                    if (queue.Count == 0) timer.Dispose();
                    button.PerformClick();
                    // Only one click happens per tick.
                    return;
                }
            };
            timer.Start();
        }

        public static IEnumerable<Control> All(Control parent)
        {
            // Controls come depth-first, each one before its children.
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandchild in All(child)) yield return grandchild;
            }
        }

        /// <summary>Lets the form handle what is waiting, and waits until the condition holds.</summary>
        public static bool Until(Func<bool> condition)
        {
            // It makes up to 100 tries 100 ms apart, about ten seconds, then checks once more so a
            // success at the last moment still counts.
            for (int i = 0; i < 100 && !condition(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }
            return condition();
        }
    }

    /// <summary>A web server on 127.0.0.1 with the pages the tests follow.</summary>
    public sealed class Site : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        public readonly string Address;
        public readonly Dictionary<string, string> Pages = new Dictionary<string, string>();
        public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
        public int Requests;

        public Site()
        {
            // Port 0 makes the system pick a free port, which is read and released for the
            // HttpListener.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            Address = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
            free.Stop();
            listener.Prefixes.Add(Address);
            // The same port is also registered under localhost, so addresses using either host
            // name reach the server.
            listener.Prefixes.Add(Address.Replace("127.0.0.1", "localhost"));
            listener.Start();
            // A background thread does not keep the test process alive.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                // GetContext throws once Dispose closes the listener, which ends the loop.
                try { context = listener.GetContext(); } catch (Exception) { return; }
                // Interlocked is used because tests read Requests from another thread.
                Interlocked.Increment(ref Requests);
                string path = context.Request.Url.AbsolutePath;
                byte[] body;
                // Lookups go in order: a page is sent as HTML, then a file as octet-stream, then a
                // redirect to path plus "/" if that page exists, otherwise a 404 with an empty
                // body; for example "/docs" redirects when only "/docs/" is set.
                if (Pages.TryGetValue(path, out string page))
                {
                    context.Response.ContentType = "text/html";
                    body = Encoding.UTF8.GetBytes(page);
                }
                else if (Files.TryGetValue(path, out body))
                    context.Response.ContentType = "application/octet-stream";
                else if (Pages.ContainsKey(path + "/"))
                {
                    // A folder's address without its slash redirects, as web servers do.
                    context.Response.Redirect(new Uri(context.Request.Url, path + "/").AbsoluteUri);
                    body = new byte[0];
                }
                else
                {
                    context.Response.StatusCode = 404;
                    body = new byte[0];
                }
                context.Response.OutputStream.Write(body, 0, body.Length);
                // Close sends the response and ends the request.
                context.Response.Close();
            }
        }

        public void Dispose() { listener.Close(); }
    }
}
