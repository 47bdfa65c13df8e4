using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Tests
{
    /// <summary>
    /// Gives each test its own MONO_REGISTRY_PATH and HOME, so that no registry or file state is
    /// shared between tests, and helpers to drive the programs as a user does.
    /// </summary>
    public abstract class FreshMachine
    {
        protected readonly string Root;

        protected FreshMachine()
        {
            Root = Path.Combine(Path.GetTempPath(), "calvenex-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(Root, "registry"));
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Root, "registry"));
            Environment.SetEnvironmentVariable("HOME", Root);
            Type keyHandler = typeof(object).Assembly.GetType("Microsoft.Win32.KeyHandler");
            foreach (string store in new[] { "machine_store", "user_store" })
                keyHandler.GetField(store, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            foreach (string table in new[] { "key_to_handler", "dir_to_handler" })
                ((Hashtable)keyHandler.GetField(table, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null)).Clear();
        }

        /// <summary>
        /// Writes a tiny CalveNex.exe that records its arguments, one per line, in args.txt beside it.
        /// </summary>
        protected string FakeCalveNex()
        {
            string dir = Path.Combine(Root, "fake");
            Directory.CreateDirectory(dir);
            string exe = Path.Combine(dir, "CalveNex.exe");
            var options = new CompilerParameters { GenerateExecutable = true, OutputAssembly = exe };
            CompilerResults results = CodeDomProvider.CreateProvider("CSharp").CompileAssemblyFromSource(options,
                "class P { static void Main(string[] a) { System.IO.File.WriteAllText(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, \"args.txt\"), string.Join(\"\\n\", a)); } }");
            if (results.Errors.HasErrors) throw new InvalidOperationException(results.Errors[0].ToString());
            return exe;
        }

        /// <summary>
        /// Waits for a file that a started process writes and returns its text once it has some
        /// (the file exists, empty, for a moment before its text is written).
        /// </summary>
        protected static string WaitForFile(string path, int timeoutMs = 20000)
        {
            for (int waited = 0; waited < timeoutMs; waited += 100)
            {
                Application.DoEvents();
                if (File.Exists(path))
                {
                    try
                    {
                        string text = File.ReadAllText(path);
                        if (text.Length > 0) return text;
                    }
                    catch (IOException) { }
                }
                Thread.Sleep(100);
            }
            throw new TimeoutException(path);
        }

        /// <summary>Calls a non-public member of a form as its event wiring would.</summary>
        protected static object Call(object target, string method, params object[] args)
        {
            MethodInfo info = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                .First(m => m.Name == method && m.GetParameters().Length == args.Length);
            try { return info.Invoke(info.IsStatic ? null : target, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        protected static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(target);
        }

        /// <summary>
        /// Runs a program's Main on this thread. Each window that opens is recorded as
        /// "Type: Title" and closed, the way a user would close it.
        /// </summary>
        protected static List<string> RunMain(Assembly program, params string[] args)
        {
            var seen = new List<string>();
            var closed = new HashSet<Form>();
            EventHandler idle = (s, e) =>
            {
                // A form being closed can still be listed on the next idle; it is recorded once.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (closed.Add(form)) seen.Add(form.GetType().Name + ": " + form.Text);
                    form.Close();
                }
            };
            Application.Idle += idle;
            try
            {
                MethodInfo main = program.EntryPoint;
                main.Invoke(null, main.GetParameters().Length == 0 ? null : new object[] { args });
            }
            catch (TargetInvocationException e) { throw e.InnerException; }
            finally
            {
                Application.Idle -= idle;
                // Closed dialogs are disposed here, not by Mono's finalizer off the UI thread.
                foreach (Form form in closed) form.Dispose();
            }
            return seen;
        }

        /// <summary>Waits for the window's loader to finish.</summary>
        protected static CalveNex.SetupControl Loaded(CalveNex.SetupControl form)
        {
            var loader = Field<System.Windows.Forms.Timer>(form, "OpenRunLoadTimer");
            for (int waited = 0; waited < 60000 && (loader.Enabled || !form.Enabled); waited += 20)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            if (loader.Enabled) throw new TimeoutException("SetupControl loader");
            return form;
        }

        protected static object Value(RegistryKey root, string key, string name)
        {
            using (RegistryKey k = root.OpenSubKey(key)) return k?.GetValue(name);
        }
    }
}
