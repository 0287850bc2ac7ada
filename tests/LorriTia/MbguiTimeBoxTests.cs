/*
 * Drives MbguiTimeBox both through its Text property and through typed input on a shown form.
 * Short digit strings expand to the current culture's short time, and each real change raises
 * TimeChanged once. An impossible time set through Text is cleared, while typed invalid text
 * raises InvalidTimeEntered and fails form validation.
 */
using System;
using System.Windows.Forms;
using RenneTro.ProcessOrganizer.LorriTia;
using Xunit;

namespace RenneTro.ProcessOrganizer.Tests.LorriTia
{
    public class MbguiTimeBoxTests
    {
        /// <summary>
        /// Builds the expected text with the same culture formatting, so the test holds under any
        /// locale; for example, (9, 30) is today plus 9 h 30 min, formatted as a short time.
        /// </summary>
        private static string ShortTime(int hour, int minute)
        {
            return DateTime.Today.AddHours(hour).AddMinutes(minute).ToShortTimeString();
        }

        [Fact]
        public void ShortEntriesExpandToATimeAndRaiseTimeChangedOnce()
        {
            var box = new MbguiTimeBox();
            var changes = 0;
            box.TimeChanged += (sender, e) => changes++;

            box.Text = "930";
            Assert.Equal(ShortTime(9, 30), box.Text);
            box.Text = "1745";
            Assert.Equal(ShortTime(17, 45), box.Text);
            box.Text = "8";
            Assert.Equal(ShortTime(8, 0), box.Text);
            Assert.Equal(3, changes);

            // Setting the same value again produces the same time, so no fourth event is counted.
            box.Text = "8";
            Assert.Equal(3, changes);

            box.Text = "99:99";
            Assert.Equal("", box.Text);
        }

        [Fact]
        public void TypedInvalidTimeIsReportedAndHoldsValidation()
        {
            using (var form = new Form())
            {
                var box = new MbguiTimeBox();
                form.Controls.Add(box);
                form.Show();
                string reported = null;
                box.InvalidTimeEntered += (sender, e) => reported = e.ETime;

                box.AppendText("25:61");
                // The box takes part in ValidateChildren only while the form is shown; the bad
                // entry cancels validation and is reported with its raw text.
                Assert.False(form.ValidateChildren());
                Assert.Equal("25:61", reported);

                box.Clear();
                box.AppendText("1015");
                Assert.True(form.ValidateChildren());
                Assert.Equal(ShortTime(10, 15), box.Text);
            }
        }
    }
}
