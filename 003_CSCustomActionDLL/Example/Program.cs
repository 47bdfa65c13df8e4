using System;
using CS_CustomActionDLL;
using Microsoft.Deployment.WindowsInstaller;

namespace CustomActionExample
{
    /// <summary>
    /// Does Windows Installer's part for the custom actions: opens the install session on the msi.dll
    /// stand-in, sets CustomActionData to InstallDir=&lt;folder&gt; and calls each custom action. The
    /// stand-in prints the session log; the ActionResult of each action follows its log.
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            // Windows Installer passes each custom action the handle of its session, 1 on the stand-in.
            using (Session session = Session.FromHandle((IntPtr)1, false))
            {
                session["CustomActionData"] = "InstallDir=" + args[0];
                Console.WriteLine("CustomAction1: " + CustomActions.CustomAction1(session));
                Console.WriteLine("InstallContextMenuSparsePackage: " + CustomActions.InstallContextMenuSparsePackage(session));
            }
        }
    }
}
