/*
 * Runs repeated network checks from a Windows form and saves a text log of the outcomes. Pressing
 * Start clears the four result panels. Then, for each round set in the spinner, it starts four
 * connection tests at once, shows each outcome in its panel as soon as it completes, adds it to a
 * shared log string and moves the progress bar. Rounds are one minute apart; after the last one
 * the log goes to a file chosen in a save dialog, and FinishTest empties the log and turns the
 * start controls back on. A timer copies the bar value into the percentage label.
 */
using InspectorNetworkChecker.Managers;
using InspectorNetworkChecker.SharedData;
using InspectorNetworkChecker.SharedData.Enums;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace InspectorNetworkChecker
{
    public class InspectorNetworkChecker : Form
    {
        /// <summary>
        /// Log text built up across all rounds of a run. It is static, so every instance of the
        /// form shares it. FinishTest empties it, so a run that ends in an exception or a cancelled
        /// save leaves nothing behind for the next run.
        /// </summary>
        private static string Result;
        private Button btnStartTest;
        private TextBox txtSiteName;
        private Label label2;
        private Label lblIotHubStatus;
        private Label label4;
        private Label label3;
        private Label lblIotHubTime;
        private Button btnHubMessage;
        private Button btnTcpMessage;
        private Label lblTcpTime;
        private Label lblTcpStatus;
        private Panel panel2;
        private Panel panel3;
        private Label label14;
        private Label lblTimeSyncStatus;
        private Button btnTimeSyncMessage;
        private Label lblTimeSyncTime;
        private Panel panel4;
        private Panel panel5;
        private Label label20;
        private Label lblFwStatus;
        private Button btnFwMessage;
        private Label lblFwTime;
        private Panel panelResults;
        private PictureBox pictureBox1;
        private Label lblVersion;
        /// <summary>
        /// These four hidden multi-line boxes only hold failure text: DisplayResult fills them and
        /// the matching message button shows that text in a message box.
        /// </summary>
        private TextBox txtTcpMessage;
        private TextBox txtTimeSyncMessage;
        private TextBox txtFwMessage;
        private TextBox txtHubMessage;
        private ProgressBar progressBar1;
        private Panel panelStart;
        private Timer timer1;
        private Label lblProgressBar;
        private Panel panelProgressBar;
        private Label label1;
        /// <summary>
        /// Number of test rounds, from 1 to 60, default 1; rounds run a minute apart, so the value
        /// also reads as minutes.
        /// </summary>
        private NumericUpDown numericUpDown1;
        private Label lblStartTime;
        private System.ComponentModel.IContainer components = null;

        public InspectorNetworkChecker()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Puts every status and time label back to the placeholder text and neutral colours,
        /// empties the failure boxes and disables the message buttons, so a new run shows nothing
        /// from the last one. It also zeroes and shows the progress bar; the Start handler turns
        /// the results panel disabled here back on straight after.
        /// </summary>
        private void Clear()
        {
            progressBar1.Value = 0;
            panelProgressBar.Visible = true;
            this.panelResults.Enabled = false;
            this.lblFwStatus.Text = this.lblIotHubStatus.Text = this.lblTcpStatus.Text = this.lblTimeSyncStatus.Text = ".....";
            this.lblFwStatus.BackColor = this.lblIotHubStatus.BackColor = this.lblTcpStatus.BackColor = this.lblTimeSyncStatus.BackColor = this.lblFwTime.BackColor = this.lblIotHubTime.BackColor = this.lblTcpTime.BackColor = this.lblTimeSyncTime.BackColor = Color.LightSteelBlue;
            this.lblFwStatus.ForeColor = this.lblIotHubStatus.ForeColor = this.lblTcpStatus.ForeColor = this.lblTimeSyncStatus.ForeColor = this.lblFwTime.ForeColor = this.lblIotHubTime.ForeColor = this.lblTcpTime.ForeColor = this.lblTimeSyncTime.ForeColor = Color.Black;
            this.lblFwTime.Text = this.lblIotHubTime.Text = this.lblTcpTime.Text = this.lblTimeSyncTime.Text = ".....";
            this.txtFwMessage.Clear();
            this.txtHubMessage.Clear();
            this.txtTcpMessage.Clear();
            this.txtTimeSyncMessage.Clear();
            this.btnFwMessage.Enabled = this.btnHubMessage.Enabled = this.btnTcpMessage.Enabled = this.btnTimeSyncMessage.Enabled = false;
        }

        /// <summary>
        /// Called once a run ends, whether it saved or hit an exception. The progress panel is
        /// hidden only when the bar reached 100; after an interrupted run it stays visible at its
        /// last value until the next Clear.
        /// </summary>
        private void FinishTest()
        {
            Result = "";
            lblStartTime.Text = "";
            this.panelStart.Enabled = true;

            if (progressBar1.Value == 100)
            {
                lblProgressBar.Text = "";
                panelProgressBar.Visible = false;
            }
        }

        /// <summary>
        /// Shows one test outcome in the given panel controls. On success the message button stays
        /// disabled from Clear and the failure box stays empty. On failure the button is enabled
        /// and the box gets the exception text that the button's click handler shows. The time
        /// label is written in both cases, for example "350 ms".
        /// </summary>
        private void DisplayResult(Label labelStatus, Label labelTime, Button button, TextBox textBox, TestResult testResult)
        {
            if (testResult.Status == TestStatus.Succeeded)
            {
                labelStatus.BackColor = Color.LightGreen;
                labelStatus.Text = "Succeeded";

                labelTime.ForeColor = Color.Green;
                button.Text = "No Messages";
            }
            else
            {
                labelStatus.BackColor = Color.Red;
                labelStatus.Text = "Failed";

                button.Enabled = true;
                textBox.Text = testResult.Exception;

                labelTime.ForeColor = Color.Red;
                button.Text = "Failure Message";
            }

            labelTime.Text = testResult.TestTimeInMs + " ms";
        }

        /// <summary>
        /// Waits half a second, then asks for a path and writes the whole log there. FilterIndex 2
        /// preselects "All files", since filter indexes count from 1; DefaultExt adds .txt when the
        /// typed name has no extension. Cancelling the dialog writes nothing.
        /// </summary>
        private async Task SaveFile(string text)
        {
            await Task.Delay(500);

            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                // The file name is the site text as typed, followed by the year, month, day, hour,
                // minute and second with no separators, all from one reading of the clock.
                DateTime now = DateTime.Now;
                sfd.FileName = this.txtSiteName.Text + " Check Log " + now.Year + now.ToString("MM") + now.ToString("dd") + now.ToString("HH") + now.ToString("mm") + now.ToString("ss");
                sfd.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
                sfd.FilterIndex = 2;
                sfd.DefaultExt = "txt";

                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    System.IO.File.WriteAllText(sfd.FileName, text);
                }
            }
        }

        /// <summary>
        /// Runs a whole test session on the UI thread and awaits between steps, so the form stays
        /// responsive. A site name of only spaces is rejected. Any exception, including one thrown
        /// on reading the result of a faulted test task, skips the save and is shown in a message
        /// box; FinishTest runs in either case.
        /// </summary>
        private async void btnStartTest_Click(object sender, EventArgs e)
        {
            if (this.txtSiteName.Text.Trim() == "")
            {
                MessageBox.Show("Please supply the site name", "Validation");
                return;
            }

            this.Clear();
            this.panelStart.Enabled = false;
            this.panelResults.Enabled = true;

            this.lblStartTime.Text = "Started at " + DateTime.Now.ToString();

            try
            {
                // Kept as decimal so it compares directly with NumericUpDown.Value.
                decimal numOfTry = 0;
                Result += "****************** Test Started [ " + DateTime.Now + " ]*******************" + Environment.NewLine;
                while (numOfTry < this.numericUpDown1.Value)
                {
                    List<Task<TestResult>> taskList = new List<Task<TestResult>>();

                    #region Test Creation

                    // Fresh managers are made for each round, and all four tests are started
                    // before any is awaited, so they run at the same time.
                    AConnectionManager connectionManager = null;

                    connectionManager = new TimeSyncManager();
                    taskList.Add(connectionManager.TestConnection());

                    connectionManager = new TcpManager();
                    taskList.Add(connectionManager.TestConnection());

                    connectionManager = new BlobStorageManager();
                    taskList.Add(connectionManager.TestConnection());

                    connectionManager = new IotHubManager();
                    taskList.Add(connectionManager.TestConnection());

                    #endregion

                    #region Display Results

                    // Handles results in the order the tests finish, not the order they were
                    // started. Each finished task is removed, so WhenAny waits only on the rest.
                    while (taskList.Count > 0)
                    {
                        Task<TestResult> finishedTask = await Task.WhenAny(taskList);

                        TestResult testResult = finishedTask.Result;

                        // The panel is chosen from the TestType the result carries, not from which
                        // manager produced it. A type outside these four cases updates no panel
                        // but is still logged.
                        switch (testResult.TestType)
                        {
                            case TestType.SendToHub:
                                this.DisplayResult(this.lblIotHubStatus, this.lblIotHubTime, this.btnHubMessage, this.txtHubMessage, testResult);
                                break;
                            case TestType.TCPConnection:
                                this.DisplayResult(this.lblTcpStatus, this.lblTcpTime, this.btnTcpMessage, this.txtTcpMessage, testResult);
                                break;
                            case TestType.TimeSync:
                                this.DisplayResult(this.lblTimeSyncStatus, this.lblTimeSyncTime, this.btnTimeSyncMessage, this.txtTimeSyncMessage, testResult);
                                break;
                            case TestType.DownloadFileFromStorage:
                                this.DisplayResult(this.lblFwStatus, this.lblFwTime, this.btnFwMessage, this.txtFwMessage, testResult);
                                break;
                        }

                        // Adds a line such as "TimeSync ---> Succeeded --> Time (Ms) = 120", then
                        // the stack trace on its own line when there is one. The dashed separator
                        // is added only while other tests of the round are still pending, because
                        // the count is read before the remove below.
                        Result += (Result != "" ? Environment.NewLine : "") + testResult.TestType + " ---> " + testResult.Status + " --> Time (Ms) = " + testResult.TestTimeInMs + Environment.NewLine + testResult.ExceptionWithStackTrace + ((string.IsNullOrEmpty(testResult.ExceptionWithStackTrace)) ? "" : Environment.NewLine) + (taskList.Count > 1 ? "------------------------------------------------------------------------------------" + Environment.NewLine : "");
                        taskList.Remove(finishedTask);

                        // Example with 3 rounds: in the second round numOfTry is 1, and after two
                        // tests finish 2 remain, giving (100 + 50) / 3 = 50. Any exception from
                        // setting the value is swallowed, so a progress update never ends the run.
                        try
                        {
                            // Each round is 100 divided by the minute count, and each finished
                            // test a quarter of a round. The value is worked out from the rounds
                            // and tests done, so no rounding adds up and it never passes 100.
                            this.progressBar1.Value = (int)((numOfTry * 100 + (4 - taskList.Count) * 25) / this.numericUpDown1.Value);
                        }
                        catch (Exception)
                        {
                        }
                    }

                    #endregion

                    numOfTry++;
                    // The last round sets the bar to 100 directly.
                    // FinishTest hides the progress panel only at exactly 100.
                    if (numOfTry == this.numericUpDown1.Value) this.progressBar1.Value = 100;

                    // Only the final banner carries a timestamp, matching the one in the start
                    // banner.
                    if (numOfTry < this.numericUpDown1.Value)
                        Result += Environment.NewLine + "****************** Test Completed *******************" + Environment.NewLine;
                    else
                        Result += Environment.NewLine + "****************** Test Completed [ " + DateTime.Now + " ]*******************";

                    // Waits one minute between rounds and none after the last, so N rounds take
                    // about N-1 minutes plus test time.
                    if (numOfTry < this.numericUpDown1.Value)
                    {
                        await Task.Delay(60000);
                    }
                }

                // The log is saved once, after all rounds.
                await this.SaveFile(Result);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ExceptionManager.FormateException(ex, true));
            }

            this.FinishTest();
        }

        private void btnHubMessage_Click(object sender, EventArgs e)
        {
            MessageBox.Show(this.txtHubMessage.Text, "Hub Connection Failure");
        }

        private void btnTcpMessage_Click(object sender, EventArgs e)
        {
            MessageBox.Show(this.txtTcpMessage.Text, "TCP Connection Failure");
        }

        private void btnTimeSyncMessage_Click(object sender, EventArgs e)
        {
            MessageBox.Show(this.txtTimeSyncMessage.Text, "Time Sync Failure");
        }

        private void btnFwMessage_Click(object sender, EventArgs e)
        {
            MessageBox.Show(this.txtFwMessage.Text, "Fw Download Failure");
        }

        /// <summary>
        /// Runs on the timer that is enabled at startup, whether or not a test is in progress, so
        /// the label keeps mirroring the bar value.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.lblProgressBar.Text = this.progressBar1.Value.ToString() + " %";
        }

        /// <summary>
        /// Replaces the placeholder caption set at layout with the file version read from the
        /// running assembly's file on disk.
        /// </summary>
        private void InspectorNetworkChecker_Load(object sender, EventArgs e)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(assembly.Location);
            string version = fvi.FileVersion;

            this.lblVersion.Text = "Inspector Network Checker (Ver " + version + ") - Powered By";

            txtSiteName.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Four equal panels inside panelResults hold the hub, TCP, time sync
        /// and FW download results. A start panel holds the site name, the spinner and the Start
        /// button, and a progress panel starts hidden. It also wires up every click, load and tick
        /// handler used above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(InspectorNetworkChecker));
            this.txtSiteName = new TextBox();
            this.label2 = new Label();
            this.lblIotHubStatus = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.lblIotHubTime = new Label();
            this.btnHubMessage = new Button();
            this.btnTcpMessage = new Button();
            this.lblTcpTime = new Label();
            this.lblTcpStatus = new Label();
            this.panel2 = new Panel();
            this.txtTcpMessage = new TextBox();
            this.panel3 = new Panel();
            this.label14 = new Label();
            this.txtTimeSyncMessage = new TextBox();
            this.lblTimeSyncStatus = new Label();
            this.btnTimeSyncMessage = new Button();
            this.lblTimeSyncTime = new Label();
            this.panel4 = new Panel();
            this.txtHubMessage = new TextBox();
            this.panel5 = new Panel();
            this.label20 = new Label();
            this.txtFwMessage = new TextBox();
            this.lblFwStatus = new Label();
            this.btnFwMessage = new Button();
            this.lblFwTime = new Label();
            this.panelResults = new Panel();
            this.lblVersion = new Label();
            this.pictureBox1 = new PictureBox();
            this.btnStartTest = new Button();
            this.progressBar1 = new ProgressBar();
            this.panelStart = new Panel();
            this.label1 = new Label();
            this.numericUpDown1 = new NumericUpDown();
            this.timer1 = new Timer(this.components);
            this.lblProgressBar = new Label();
            this.panelProgressBar = new Panel();
            this.lblStartTime = new Label();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panelResults.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelStart.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.panelProgressBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtSiteName
            // 
            this.txtSiteName.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtSiteName.Location = new Point(93, 10);
            this.txtSiteName.Name = "txtSiteName";
            this.txtSiteName.Size = new Size(224, 24);
            this.txtSiteName.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(6, 12);
            this.label2.Name = "label2";
            this.label2.Size = new Size(85, 20);
            this.label2.TabIndex = 4;
            this.label2.Text = "Site name ";
            // 
            // lblIotHubStatus
            // 
            this.lblIotHubStatus.BackColor = Color.LightSteelBlue;
            this.lblIotHubStatus.BorderStyle = BorderStyle.FixedSingle;
            this.lblIotHubStatus.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblIotHubStatus.ForeColor = Color.Black;
            this.lblIotHubStatus.Location = new Point(7, 38);
            this.lblIotHubStatus.Name = "lblIotHubStatus";
            this.lblIotHubStatus.Size = new Size(142, 31);
            this.lblIotHubStatus.TabIndex = 6;
            this.lblIotHubStatus.Text = ".....";
            this.lblIotHubStatus.TextAlign = ContentAlignment.TopCenter;
            // 
            // label3
            // 
            this.label3.BackColor = Color.LightSteelBlue;
            this.label3.BorderStyle = BorderStyle.FixedSingle;
            this.label3.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = Color.Black;
            this.label3.Location = new Point(7, 6);
            this.label3.Name = "label3";
            this.label3.Size = new Size(142, 31);
            this.label3.TabIndex = 6;
            this.label3.Text = "Hub Connection";
            this.label3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.BackColor = Color.LightSteelBlue;
            this.label4.BorderStyle = BorderStyle.FixedSingle;
            this.label4.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = Color.Black;
            this.label4.Location = new Point(7, 6);
            this.label4.Name = "label4";
            this.label4.Size = new Size(141, 31);
            this.label4.TabIndex = 9;
            this.label4.Text = "TCP Connection";
            this.label4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblIotHubTime
            // 
            this.lblIotHubTime.BackColor = Color.LightSteelBlue;
            this.lblIotHubTime.BorderStyle = BorderStyle.FixedSingle;
            this.lblIotHubTime.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblIotHubTime.ForeColor = Color.Black;
            this.lblIotHubTime.Location = new Point(7, 70);
            this.lblIotHubTime.Name = "lblIotHubTime";
            this.lblIotHubTime.Size = new Size(142, 31);
            this.lblIotHubTime.TabIndex = 6;
            this.lblIotHubTime.Text = ".....";
            this.lblIotHubTime.TextAlign = ContentAlignment.TopCenter;
            // 
            // btnHubMessage
            // 
            this.btnHubMessage.Enabled = false;
            this.btnHubMessage.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnHubMessage.Location = new Point(5, 101);
            this.btnHubMessage.Name = "btnHubMessage";
            this.btnHubMessage.Size = new Size(145, 29);
            this.btnHubMessage.TabIndex = 23;
            this.btnHubMessage.Text = ".....";
            this.btnHubMessage.UseVisualStyleBackColor = true;
            this.btnHubMessage.Click += new EventHandler(this.btnHubMessage_Click);
            // 
            // btnTcpMessage
            // 
            this.btnTcpMessage.Enabled = false;
            this.btnTcpMessage.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnTcpMessage.Location = new Point(5, 101);
            this.btnTcpMessage.Name = "btnTcpMessage";
            this.btnTcpMessage.Size = new Size(144, 29);
            this.btnTcpMessage.TabIndex = 26;
            this.btnTcpMessage.Text = ".....";
            this.btnTcpMessage.UseVisualStyleBackColor = true;
            this.btnTcpMessage.Click += new EventHandler(this.btnTcpMessage_Click);
            // 
            // lblTcpTime
            // 
            this.lblTcpTime.BackColor = Color.LightSteelBlue;
            this.lblTcpTime.BorderStyle = BorderStyle.FixedSingle;
            this.lblTcpTime.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTcpTime.ForeColor = Color.Black;
            this.lblTcpTime.Location = new Point(7, 70);
            this.lblTcpTime.Name = "lblTcpTime";
            this.lblTcpTime.Size = new Size(141, 31);
            this.lblTcpTime.TabIndex = 24;
            this.lblTcpTime.Text = ".....";
            this.lblTcpTime.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblTcpStatus
            // 
            this.lblTcpStatus.BackColor = Color.LightSteelBlue;
            this.lblTcpStatus.BorderStyle = BorderStyle.FixedSingle;
            this.lblTcpStatus.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTcpStatus.ForeColor = Color.Black;
            this.lblTcpStatus.Location = new Point(7, 38);
            this.lblTcpStatus.Name = "lblTcpStatus";
            this.lblTcpStatus.Size = new Size(141, 31);
            this.lblTcpStatus.TabIndex = 25;
            this.lblTcpStatus.Text = ".....";
            this.lblTcpStatus.TextAlign = ContentAlignment.TopCenter;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.lblTcpStatus);
            this.panel2.Controls.Add(this.btnTcpMessage);
            this.panel2.Controls.Add(this.txtTcpMessage);
            this.panel2.Controls.Add(this.lblTcpTime);
            this.panel2.Location = new Point(158, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(157, 148);
            this.panel2.TabIndex = 33;
            // 
            // txtTcpMessage
            // 
            this.txtTcpMessage.Location = new Point(7, 128);
            this.txtTcpMessage.Multiline = true;
            this.txtTcpMessage.Name = "txtTcpMessage";
            this.txtTcpMessage.ScrollBars = ScrollBars.Both;
            this.txtTcpMessage.Size = new Size(141, 10);
            this.txtTcpMessage.TabIndex = 9;
            this.txtTcpMessage.Visible = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label14);
            this.panel3.Controls.Add(this.txtTimeSyncMessage);
            this.panel3.Controls.Add(this.lblTimeSyncStatus);
            this.panel3.Controls.Add(this.btnTimeSyncMessage);
            this.panel3.Controls.Add(this.lblTimeSyncTime);
            this.panel3.Location = new Point(313, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(157, 148);
            this.panel3.TabIndex = 34;
            // 
            // label14
            // 
            this.label14.BackColor = Color.LightSteelBlue;
            this.label14.BorderStyle = BorderStyle.FixedSingle;
            this.label14.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = Color.Black;
            this.label14.Location = new Point(7, 6);
            this.label14.Name = "label14";
            this.label14.Size = new Size(141, 31);
            this.label14.TabIndex = 9;
            this.label14.Text = "Time Sync";
            this.label14.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtTimeSyncMessage
            // 
            this.txtTimeSyncMessage.Location = new Point(6, 128);
            this.txtTimeSyncMessage.Multiline = true;
            this.txtTimeSyncMessage.Name = "txtTimeSyncMessage";
            this.txtTimeSyncMessage.ScrollBars = ScrollBars.Both;
            this.txtTimeSyncMessage.Size = new Size(142, 10);
            this.txtTimeSyncMessage.TabIndex = 10;
            this.txtTimeSyncMessage.Visible = false;
            // 
            // lblTimeSyncStatus
            // 
            this.lblTimeSyncStatus.BackColor = Color.LightSteelBlue;
            this.lblTimeSyncStatus.BorderStyle = BorderStyle.FixedSingle;
            this.lblTimeSyncStatus.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTimeSyncStatus.ForeColor = Color.Black;
            this.lblTimeSyncStatus.Location = new Point(7, 38);
            this.lblTimeSyncStatus.Name = "lblTimeSyncStatus";
            this.lblTimeSyncStatus.Size = new Size(141, 31);
            this.lblTimeSyncStatus.TabIndex = 25;
            this.lblTimeSyncStatus.Text = ".....";
            this.lblTimeSyncStatus.TextAlign = ContentAlignment.TopCenter;
            // 
            // btnTimeSyncMessage
            // 
            this.btnTimeSyncMessage.Enabled = false;
            this.btnTimeSyncMessage.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnTimeSyncMessage.Location = new Point(5, 101);
            this.btnTimeSyncMessage.Name = "btnTimeSyncMessage";
            this.btnTimeSyncMessage.Size = new Size(144, 29);
            this.btnTimeSyncMessage.TabIndex = 26;
            this.btnTimeSyncMessage.Text = ".....";
            this.btnTimeSyncMessage.UseVisualStyleBackColor = true;
            this.btnTimeSyncMessage.Click += new EventHandler(this.btnTimeSyncMessage_Click);
            // 
            // lblTimeSyncTime
            // 
            this.lblTimeSyncTime.BackColor = Color.LightSteelBlue;
            this.lblTimeSyncTime.BorderStyle = BorderStyle.FixedSingle;
            this.lblTimeSyncTime.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTimeSyncTime.ForeColor = Color.Black;
            this.lblTimeSyncTime.Location = new Point(7, 70);
            this.lblTimeSyncTime.Name = "lblTimeSyncTime";
            this.lblTimeSyncTime.Size = new Size(141, 31);
            this.lblTimeSyncTime.TabIndex = 24;
            this.lblTimeSyncTime.Text = ".....";
            this.lblTimeSyncTime.TextAlign = ContentAlignment.TopCenter;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label3);
            this.panel4.Controls.Add(this.txtHubMessage);
            this.panel4.Controls.Add(this.lblIotHubStatus);
            this.panel4.Controls.Add(this.btnHubMessage);
            this.panel4.Controls.Add(this.lblIotHubTime);
            this.panel4.Location = new Point(2, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(157, 148);
            this.panel4.TabIndex = 34;
            // 
            // txtHubMessage
            // 
            this.txtHubMessage.Location = new Point(9, 128);
            this.txtHubMessage.Multiline = true;
            this.txtHubMessage.Name = "txtHubMessage";
            this.txtHubMessage.ScrollBars = ScrollBars.Both;
            this.txtHubMessage.Size = new Size(141, 10);
            this.txtHubMessage.TabIndex = 12;
            this.txtHubMessage.Visible = false;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label20);
            this.panel5.Controls.Add(this.txtFwMessage);
            this.panel5.Controls.Add(this.lblFwStatus);
            this.panel5.Controls.Add(this.btnFwMessage);
            this.panel5.Controls.Add(this.lblFwTime);
            this.panel5.Location = new Point(469, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(157, 148);
            this.panel5.TabIndex = 35;
            // 
            // label20
            // 
            this.label20.BackColor = Color.LightSteelBlue;
            this.label20.BorderStyle = BorderStyle.FixedSingle;
            this.label20.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label20.ForeColor = Color.Black;
            this.label20.Location = new Point(7, 6);
            this.label20.Name = "label20";
            this.label20.Size = new Size(141, 31);
            this.label20.TabIndex = 9;
            this.label20.Text = "FW Download";
            this.label20.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtFwMessage
            // 
            this.txtFwMessage.Location = new Point(7, 128);
            this.txtFwMessage.Multiline = true;
            this.txtFwMessage.Name = "txtFwMessage";
            this.txtFwMessage.ScrollBars = ScrollBars.Both;
            this.txtFwMessage.Size = new Size(142, 10);
            this.txtFwMessage.TabIndex = 11;
            this.txtFwMessage.Visible = false;
            // 
            // lblFwStatus
            // 
            this.lblFwStatus.BackColor = Color.LightSteelBlue;
            this.lblFwStatus.BorderStyle = BorderStyle.FixedSingle;
            this.lblFwStatus.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblFwStatus.ForeColor = Color.Black;
            this.lblFwStatus.Location = new Point(7, 38);
            this.lblFwStatus.Name = "lblFwStatus";
            this.lblFwStatus.Size = new Size(141, 31);
            this.lblFwStatus.TabIndex = 25;
            this.lblFwStatus.Text = ".....";
            this.lblFwStatus.TextAlign = ContentAlignment.TopCenter;
            // 
            // btnFwMessage
            // 
            this.btnFwMessage.Enabled = false;
            this.btnFwMessage.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnFwMessage.Location = new Point(5, 101);
            this.btnFwMessage.Name = "btnFwMessage";
            this.btnFwMessage.Size = new Size(144, 29);
            this.btnFwMessage.TabIndex = 26;
            this.btnFwMessage.Text = ".....";
            this.btnFwMessage.UseVisualStyleBackColor = true;
            this.btnFwMessage.Click += new EventHandler(this.btnFwMessage_Click);
            // 
            // lblFwTime
            // 
            this.lblFwTime.BackColor = Color.LightSteelBlue;
            this.lblFwTime.BorderStyle = BorderStyle.FixedSingle;
            this.lblFwTime.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblFwTime.ForeColor = Color.Black;
            this.lblFwTime.Location = new Point(7, 70);
            this.lblFwTime.Name = "lblFwTime";
            this.lblFwTime.Size = new Size(141, 31);
            this.lblFwTime.TabIndex = 24;
            this.lblFwTime.Text = ".....";
            this.lblFwTime.TextAlign = ContentAlignment.TopCenter;
            // 
            // panelResults
            // 
            this.panelResults.BorderStyle = BorderStyle.FixedSingle;
            this.panelResults.Controls.Add(this.panel5);
            this.panelResults.Controls.Add(this.panel4);
            this.panelResults.Controls.Add(this.panel3);
            this.panelResults.Controls.Add(this.panel2);
            this.panelResults.Location = new Point(10, 69);
            this.panelResults.Name = "panelResults";
            this.panelResults.Size = new Size(628, 140);
            this.panelResults.TabIndex = 5;
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.Location = new Point(113, 293);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(287, 15);
            this.lblVersion.TabIndex = 2;
            this.lblVersion.Text = "Inspector Network Checker (Ver 1.0.0) - Powered By";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::InspectorNetworkChecker.Properties.Resources.Logo;
            this.pictureBox1.Location = new Point(406, 284);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(113, 36);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 8;
            this.pictureBox1.TabStop = false;
            // 
            // btnStartTest
            // 
            this.btnStartTest.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnStartTest.Image = global::InspectorNetworkChecker.Properties.Resources.Actions_arrow_right_icon1;
            this.btnStartTest.ImageAlign = ContentAlignment.MiddleRight;
            this.btnStartTest.Location = new Point(565, 9);
            this.btnStartTest.Name = "btnStartTest";
            this.btnStartTest.Size = new Size(63, 27);
            this.btnStartTest.TabIndex = 1;
            this.btnStartTest.Text = "Start";
            this.btnStartTest.TextAlign = ContentAlignment.MiddleLeft;
            this.btnStartTest.UseVisualStyleBackColor = true;
            this.btnStartTest.Click += new EventHandler(this.btnStartTest_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.AccessibleRole = AccessibleRole.Grip;
            this.progressBar1.BackColor = Color.White;
            this.progressBar1.Location = new Point(10, 0);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(608, 25);
            this.progressBar1.TabIndex = 13;
            // 
            // panelStart
            // 
            this.panelStart.Controls.Add(this.lblStartTime);
            this.panelStart.Controls.Add(this.label1);
            this.panelStart.Controls.Add(this.numericUpDown1);
            this.panelStart.Controls.Add(this.label2);
            this.panelStart.Controls.Add(this.btnStartTest);
            this.panelStart.Controls.Add(this.txtSiteName);
            this.panelStart.Location = new Point(0, 7);
            this.panelStart.Name = "panelStart";
            this.panelStart.Size = new Size(638, 53);
            this.panelStart.TabIndex = 36;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(327, 12);
            this.label1.Name = "label1";
            this.label1.Size = new Size(172, 20);
            this.label1.TabIndex = 6;
            this.label1.Text = "Test duration (minutes)";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.BorderStyle = BorderStyle.FixedSingle;
            this.numericUpDown1.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDown1.Location = new Point(503, 10);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numericUpDown1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new Size(54, 24);
            this.numericUpDown1.TabIndex = 5;
            this.numericUpDown1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // lblProgressBar
            // 
            this.lblProgressBar.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblProgressBar.Location = new Point(283, 28);
            this.lblProgressBar.Name = "lblProgressBar";
            this.lblProgressBar.Size = new Size(62, 20);
            this.lblProgressBar.TabIndex = 5;
            this.lblProgressBar.Text = "0";
            this.lblProgressBar.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panelProgressBar
            // 
            this.panelProgressBar.Controls.Add(this.lblProgressBar);
            this.panelProgressBar.Controls.Add(this.progressBar1);
            this.panelProgressBar.Location = new Point(10, 220);
            this.panelProgressBar.Name = "panelProgressBar";
            this.panelProgressBar.Size = new Size(628, 52);
            this.panelProgressBar.TabIndex = 37;
            this.panelProgressBar.Visible = false;
            // 
            // lblStartTime
            // 
            this.lblStartTime.AutoSize = true;
            this.lblStartTime.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblStartTime.ForeColor = Color.Blue;
            this.lblStartTime.Location = new Point(329, 35);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Size = new Size(0, 16);
            this.lblStartTime.TabIndex = 7;
            // 
            // InspectorNetworkChecker
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.LightSteelBlue;
            this.ClientSize = new Size(649, 326);
            this.Controls.Add(this.panelProgressBar);
            this.Controls.Add(this.panelStart);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.panelResults);
            this.Controls.Add(this.lblVersion);
            this.ForeColor = SystemColors.ControlText;
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "InspectorNetworkChecker";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Inspector Network Checker";
            this.Load += new EventHandler(this.InspectorNetworkChecker_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panelResults.ResumeLayout(false);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelStart.ResumeLayout(false);
            this.panelStart.PerformLayout();
            ((ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.panelProgressBar.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
