using InspectorNetworkChecker.SharedData.Enums;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;
using static InspectorNetworkChecker.Tests.FormRunner;

namespace InspectorNetworkChecker.Tests
{
    /// <summary>
    /// The main form used as a user uses it, with the stand-ins running.
    /// </summary>
    public class FormTests
    {
        private static readonly string[] Boxes = { "TimeSync", "Tcp", "Fw", "IotHub" };

        private static async Task<Form> StartRun(InspectorNetworkChecker form, string siteName)
        {
            Find<TextBox>(form, "txtSiteName").Text = siteName;
            Click(form, "btnStartTest");
            return await Dialog("Save As");
        }

        private static ComboBox FileNameBox(Form saveDialog)
        {
            return saveDialog.Controls.OfType<ComboBox>().Single(box => box.Text.Contains(" Check Log "));
        }

        private static void Save(Form saveDialog, string fileName)
        {
            FileNameBox(saveDialog).Text = fileName;
            saveDialog.Controls.OfType<Button>().Single(button => button.Text == "Save").PerformClick();
        }

        [Fact]
        public void LoadShowsTheVersionAndFocusesTheSiteName()
        {
            Run(form =>
            {
                Assert.Equal("Inspector Network Checker (Ver 1.0.0.0) - Powered By", Find<Label>(form, "lblVersion").Text);
                Assert.True(Find<TextBox>(form, "txtSiteName").Focused);
                Assert.NotNull(Find<PictureBox>(form, "pictureBox1").Image);
                Assert.NotNull(Find<Button>(form, "btnStartTest").Image);
                Assert.NotNull(form.Icon);
                return Task.CompletedTask;
            });
        }

        [Fact]
        public void StartWithABlankSiteNameRunsNothing()
        {
            Run(async form =>
            {
                Find<TextBox>(form, "txtSiteName").Text = "  ";
                Click(form, "btnStartTest");
                Form message = await Dialog("Validation");
                Assert.Equal("Please supply the site name", MessageText(message));
                message.Close();
                await Task.Delay(500);

                Assert.False(Find<Panel>(form, "panelProgressBar").Visible);
                Assert.Equal("", Find<Label>(form, "lblStartTime").Text);
                Assert.True(Find<Panel>(form, "panelStart").Enabled);
            });
        }

        [Fact]
        public void ARunShowsEveryCheckAndSavesTheLog()
        {
            string logFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            Run(async form =>
            {
                Form saveDialog = await StartRun(form, "Site A");
                foreach (string box in Boxes)
                {
                    Assert.Equal("Succeeded", Find<Label>(form, "lbl" + box + "Status").Text);
                    Assert.Equal(Color.LightGreen, Find<Label>(form, "lbl" + box + "Status").BackColor);
                    Assert.Matches(@"^\d+ ms$", Find<Label>(form, "lbl" + box + "Time").Text);
                }

                Assert.Matches(@"^Site A Check Log \d{14}$", FileNameBox(saveDialog).Text);
                Save(saveDialog, logFile);
                await Until(() => Find<Panel>(form, "panelStart").Enabled, "the end of the run");
                Assert.False(Find<Panel>(form, "panelProgressBar").Visible);
            });

            string log = File.ReadAllText(logFile);
            File.Delete(logFile);
            Assert.Matches(@"^\*+ Test Started \[ .+ \]\*+", log);
            foreach (TestType testType in Enum.GetValues(typeof(TestType)))
            {
                Assert.Matches(testType + @" ---> Succeeded --> Time \(Ms\) = \d+", log);
            }

            Assert.Equal(3, Regex.Matches(log, "-{84}").Count);
            Assert.Matches(@"\*+ Test Completed \[ .+ \]\*+$", log);
        }

        [Fact]
        public void AFailedCheckShowsItsFailureMessage()
        {
            using (new Setting("TcpPort", ManagerTests.ClosedPort().ToString()))
            {
                Run(async form =>
                {
                    (await StartRun(form, "Site B")).Close();
                    await Until(() => Find<Panel>(form, "panelStart").Enabled, "the end of the run");

                    Assert.Equal("Failed", Find<Label>(form, "lblTcpStatus").Text);
                    Assert.Equal(Color.Red, Find<Label>(form, "lblTcpStatus").BackColor);
                    Assert.Equal("Failure Message", Find<Button>(form, "btnTcpMessage").Text);
                    Assert.False(Find<Button>(form, "btnTimeSyncMessage").Enabled);

                    Click(form, "btnTcpMessage");
                    Form message = await Dialog("TCP Connection Failure");
                    Assert.Contains("refused", MessageText(message));
                });
            }
        }

        [Fact]
        public void AnErrorThatEndsTheRunIsShownAndStartIsUsableAgain()
        {
            Run(async form =>
            {
                Save(await StartRun(form, "Site C"), "/missing-folder/log.txt");
                Form message = await Dialog("");
                Assert.Contains("missing-folder", MessageText(message));
                Assert.Contains("SaveFile", MessageText(message));
                message.Close();

                await Until(() => Find<Panel>(form, "panelStart").Enabled, "the start panel");
            });
        }
    }
}
