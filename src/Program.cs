/*
 * Holds timed notices and starts the application. Each NoticeStructure is built from string
 * fields, maps its priority and active text onto typed values, and keeps a counter that is raised
 * once per call and compared with the duration in seconds. Main exits if another process with the
 * product's name exists, copies the bundled Notice.xml into the per-user data folder the first
 * time, then runs FormNoticer.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using FenvevelSoftware;
namespace Noticer
{
    /// <summary>
    /// One notice; its counter starts at zero and only ResetCounter and IncreaseCounter change it.
    /// </summary>
    class NoticeStructure
    {

        /// <summary>
        /// Increase counter by 1.
        /// </summary>
        public void IncreaseCounter()
        {
            // The cast is needed because ushort plus 1 yields int; in the default unchecked
            // context 65535 wraps to 0.
            counter = (ushort)(counter + 1);
        }
        /// <summary>
        /// reset counter to zero
        /// </summary>
        public void ResetCounter()
        {
            counter = 0;
        }
        /// <summary>
        /// return true if counter equal to duration
        /// </summary>
        /// <returns></returns>
        public bool IsEqual()
        {
            // Only an exact match counts: with duration 30, the 30th increase after a reset
            // returns true and the 31st returns false.
            if (Counter == Duration)
                return true;
            return false;
        }

        public string Name
        {
            get
            {
                return name;
            }
        }

        public ushort Duration
        {
            get
            {
                return duration;
            }
        }

        public string Message
        {
            get
            {
                return message;
            }
        }

        public Program.NoticePriority NoticePriority
        {
            get
            {
                return priority;
            }
        }

        public string Priority
        {
            get
            {
                return priority.ToString();
            }
        }

        public ushort Counter
        {
            get
            {
                return counter;
            }
        }

        public bool Active
        {
            get
            {
                return active;
            }
            set
            {
                active = value;
            }
        }

        private string name;
        private ushort duration; // in second
        private string message;
        private ushort counter;
        private Program.NoticePriority priority; // normal, high or low
        private bool active;

        public NoticeStructure(string name, ushort duration, string priority, string active, string message)
        {
            this.name = name;
            this.duration = duration;
            this.message = message;
            // A text matching none of the cases leaves priority at the enum default, Low.
            switch (priority.ToUpper())
            {
                case "LOW": this.priority = Program.NoticePriority.Low; break;
                case "NORMAL": this.priority = Program.NoticePriority.Normal; break;
                case "HIGH": this.priority = Program.NoticePriority.High; break;
            }
            // Only "yes", in any letter case, makes the notice active; every other value makes it
            // inactive.
            if (active.ToUpper() == "YES")
                Active = true;
            else
                Active = false;
            // The counter therefore always starts at zero.
            ResetCounter();
        }
    }
    public static class Program
    {
        public enum NoticePriority { Low, Normal, High }

        public static string GetNoticeFile()
        {
            return Path.Combine(FenvevelSoftwareClass.GetApplicationDataPath(Application.ProductName), "Notice.xml");
        }
        /// <summary>
        /// return true if another instance is already running
        /// </summary>
        /// <returns></returns>
        private static bool CheckSingleInstance()
        {
            // The running process is itself included in this list, so a count above one means
            // another is running.
            if (Process.GetProcessesByName(Application.ProductName).Length > 1)
                return true;
            return false;
        }
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            if (CheckSingleInstance())
            {
                MessageBox.Show("Fenvevel Noticer is running, for open click Noticer icon in task bar."
                    , Application.ProductName
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Information
                    );
                return;
            }

            // Copying only when the file is absent keeps any edited user copy, and the folder is
            // created first so File.Copy has somewhere to write.
            if (!File.Exists(GetNoticeFile()))
            {
                FenvevelSoftwareClass.CreateApplicationDataPath(Application.ProductName, false);
                File.Copy(Path.Combine(Application.StartupPath, "Notice.xml"), GetNoticeFile());
            }

            // These calls must come before the first form is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Application.Run(new FormNoticer());
        }
    }

}
