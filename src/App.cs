using System;

namespace Galvirel.Applications.PowerBlog.PersonalClient.StartupApp
{
    /// <summary>
    /// Checks the editions in order Enterprise, Professional, Personal, and only the first one
    /// found is started.
    /// </summary>
    public class App
    {
        /// <summary>
        /// The invoked Main runs on this thread, so it inherits the single-threaded apartment that
        /// Windows Forms needs.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            // load DLL and main method
            // load main form and halt

            // get assembly path
            string strPath = System.Windows.Forms.Application.ExecutablePath;
            // Keeps everything up to and including the last separator, so the edition DLLs are
            // looked up in the launcher's own folder rather than the working directory.
            strPath = strPath.Substring(0, strPath.LastIndexOf(System.IO.Path.DirectorySeparatorChar)) + System.IO.Path.DirectorySeparatorChar;

            // test for enterprise dll
            if (System.IO.File.Exists(strPath + "PBEnt.dll"))
            {
                System.Reflection.Assembly dll = System.Reflection.Assembly.LoadFile(strPath + "PBEnt.dll");
                Type dllType = dll.GetType("Galvirel.Applications.PowerBlog.EnterpriseClient.App");
                // The target Main must be static: the instance argument is null. The whole args
                // array is wrapped as one element so it binds to a string[] parameter instead of
                // being spread out as separate arguments.
                dllType.InvokeMember("Main", System.Reflection.BindingFlags.InvokeMethod, null, null, new object[] { args });
            }
            // test for professional dll
            else if (System.IO.File.Exists(strPath + "PBPro.dll"))
            {
                System.Reflection.Assembly dll = System.Reflection.Assembly.LoadFile(strPath + "PBPro.dll");
                Type dllType = dll.GetType("Galvirel.Applications.PowerBlog.ProfessionalClient.App");
                dllType.InvokeMember("Main", System.Reflection.BindingFlags.InvokeMethod, null, null, new object[] { args });
            }
            // test for personal dll
            else if (System.IO.File.Exists(strPath + "PBPers.dll"))
            {
                System.Reflection.Assembly dll = System.Reflection.Assembly.LoadFile(strPath + "PBPers.dll");
                Type dllType = dll.GetType("Galvirel.Applications.PowerBlog.PersonalClient.App");
                dllType.InvokeMember("Main", System.Reflection.BindingFlags.InvokeMethod, null, null, new object[] { args });
            }

            // alert user that no runtime dll found
            else
            {
                System.Windows.Forms.MessageBox.Show("PowerBlog runtime DLL not found.", "Error",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
        }
    }
}
