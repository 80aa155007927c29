/*
 * Checks how NoticeStructure reads its inputs and counts. Priority text matches in any letter
 * case, and an unrecognised value such as Urgent gives Low. Yes in any case makes a notice active,
 * but true does not. With a duration of 2, IsEqual turns true on the second increment and false
 * again after a reset.
 */
using Xunit;
namespace Noticer.Tests
{
    public class NoticeStructureTests
    {
        [Fact]
        public void PriorityActiveAndCounterFollowTheirRules()
        {
            Assert.Equal(Program.NoticePriority.High, new NoticeStructure("a", 2, "hIgH", "yes", "m").NoticePriority);
            Assert.Equal(Program.NoticePriority.Normal, new NoticeStructure("a", 2, "normal", "yes", "m").NoticePriority);
            Assert.Equal(Program.NoticePriority.Low, new NoticeStructure("a", 2, "Urgent", "yes", "m").NoticePriority);
            Assert.True(new NoticeStructure("a", 2, "Low", "YeS", "m").Active);
            Assert.False(new NoticeStructure("a", 2, "Low", "true", "m").Active);

            NoticeStructure notice = new NoticeStructure("a", 2, "Low", "yes", "m");
            notice.IncreaseCounter();
            Assert.False(notice.IsEqual());
            notice.IncreaseCounter();
            Assert.True(notice.IsEqual());
            notice.ResetCounter();
            Assert.False(notice.IsEqual());
            Assert.Equal(0, notice.Counter);

            // The counter is a ushort, so 65536 increments from zero wrap it back to zero.
            for (int i = 0; i < 65536; i++)
                notice.IncreaseCounter();
            Assert.Equal(0, notice.Counter);
        }
    }
}
