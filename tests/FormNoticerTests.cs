/*
 * Writes a notice file with one active and one inactive notice, opens the form, and pumps messages
 * for three seconds so its timer ticks. It then checks that only the active row's counter moved.
 */
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;
namespace Noticer.Tests
{
    public class FormNoticerTests
    {
        [Fact]
        public void ListsNoticesAndCountsOnlyActiveOnes()
        {
            // WriteAllText needs the folder to exist, so it is created first.
            Directory.CreateDirectory(Path.GetDirectoryName(Program.GetNoticeFile()));
            File.WriteAllText(Program.GetNoticeFile(), "<Notices>"
                + "<Notice Name=\"On\" Duration=\"600\" Priority=\"High\" Active=\"yes\" Message=\"m\" />"
                + "<Notice Name=\"Off\" Duration=\"600\" Priority=\"Low\" Active=\"no\" Message=\"m\" />"
                + "</Notices>");
            using (FormNoticer form = new FormNoticer())
            {
                form.Show();
                DataGridView grid = (DataGridView)form.Controls[0];
                Assert.Equal(2, grid.Rows.Count);

                Stopwatch watch = Stopwatch.StartNew();
                // DoEvents lets the timer's ticks run. With 600-second durations, no message box
                // opens within three seconds to block the loop.
                while (watch.ElapsedMilliseconds < 3000)
                    Application.DoEvents();
                Assert.True((ushort)grid.Rows[0].Cells["Counter"].Value > 0);
                Assert.Equal((ushort)0, grid.Rows[1].Cells["Counter"].Value);
            }
        }
    }
}
