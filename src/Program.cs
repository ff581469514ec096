/*
 * Allows only one running instance of the app: it creates a named mutex through coredll, and if
 * that name already exists it shows a message and returns; otherwise it runs Form1.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace RTTPrj
{
    static class Program
    {
        /// <summary>
        /// Win32 error code CreateMutex leaves when the named mutex already exists.
        /// </summary>
        private const int ERROR_ALREADY_EXISTS = 183;
        [DllImport("coredll.Dll",EntryPoint="GetLastError")]
        private static extern int GetLastError();
        [DllImport("coredll.Dll",EntryPoint="ReleaseMutex")]
        private static extern int ReleaseMutex(IntPtr hMutex);
        /// <summary>
        /// SetLastError=true lets Marshal.GetLastWin32Error read CreateMutex's error code.
        /// </summary>
        [DllImport("coredll.Dll",EntryPoint="CreateMutex",SetLastError=true)]
        private static extern IntPtr CreateMutex(SECURITY_ATTRIBUTES lpMutexAttributes, bool bInitialOwner, string lpName);
        [MTAThread]
        static void Main()
        {
            int error;
            IntPtr hMutex;
            hMutex=CreateMutex(null,false, "RTTPrj");
            // Read this immediately after CreateMutex, before another call overwrites the last
            // error.
            error=Marshal.GetLastWin32Error();
            if(error==ERROR_ALREADY_EXISTS)
            {
                MessageBox.Show("Allow run a program simultaneously!!");
                ReleaseMutex(hMutex);
                return;
            }
            Application.Run(new Form1());
        }
        /// <summary>
        /// Sequential layout keeps the three 4-byte fields in declaration order; passing null sends
        /// a null pointer.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class SECURITY_ATTRIBUTES
        {
            public int nLength;//4
            public int lpSecurityDescriptor;//4
            public int bInheritHandle;//4
        }
    }

}
