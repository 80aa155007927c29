using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
namespace Noticer
{
    public class FormNoticer : Form
    {
        /// <summary>
        /// Load the user's notices, list them in a grid and start counting seconds.
        /// </summary>
        public FormNoticer()
        {
            XmlDocument document = new XmlDocument();
            document.Load(Program.GetNoticeFile());
            foreach (XmlElement notice in document.SelectNodes("/Notices/Notice"))
                notices.Add(new NoticeStructure(notice.GetAttribute("Name")
                    , ushort.Parse(notice.GetAttribute("Duration"))
                    , notice.GetAttribute("Priority")
                    , notice.GetAttribute("Active")
                    , notice.GetAttribute("Message")
                    ));

            Text = Application.ProductName;
            Width = 800;
            Height = 300;
            grid.Dock = DockStyle.Fill;
            grid.DataSource = notices;
            // A ticked or unticked Active box reaches its notice at once, not when the cell is left.
            grid.CellContentClick += delegate { grid.CommitEdit(DataGridViewDataErrorContexts.Commit); };
            Controls.Add(grid);
            Load += delegate { grid.Columns["NoticePriority"].Visible = false; };

            timer.Interval = 1000;
            timer.Tick += Timer_Tick;
            timer.Start();
        }
        /// <summary>
        /// Count a second for each active notice and show those whose duration has passed.
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e)
        {
            foreach (NoticeStructure notice in notices)
            {
                if (!notice.Active)
                    continue;
                notice.IncreaseCounter();
                if (notice.IsEqual())
                {
                    notice.ResetCounter();
                    // Shown after the tick returns: no Timer fires again while its Tick handler runs.
                    BeginInvoke(new Action<NoticeStructure>(ShowNotice), notice);
                }
            }
            grid.Refresh();
        }
        /// <summary>
        /// Show the notice's message with an icon that follows its priority.
        /// </summary>
        private void ShowNotice(NoticeStructure notice)
        {
            MessageBoxIcon[] icons = { MessageBoxIcon.None, MessageBoxIcon.Information, MessageBoxIcon.Warning };
            MessageBox.Show(notice.Message, notice.Name, MessageBoxButtons.OK, icons[(int)notice.NoticePriority]);
        }

        private BindingList<NoticeStructure> notices = new BindingList<NoticeStructure>();
        private DataGridView grid = new DataGridView();
        private Timer timer = new Timer();
    }
}
