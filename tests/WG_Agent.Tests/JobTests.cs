/*
 * Drives Form1 and its Account_StatusCtrl as a user would, invoking private handlers by reflection
 * and then checking the grid, tabs, labels and the AccountSetting.xml record. Each test calls
 * Start first, then calls handlers such as Check_Conn, Add_Button_Click or
 * UpdateDriverBtn_MouseClick while a Dialogs instance answers the modal boxes that open in turn.
 * Seen keeps each box's title and message, so a test can check which box came up in which
 * position. Server rewrites the server file between calls to change what the next poll or page
 * refresh reports, and Form1.Is_Updating is static state that the tests set and reset directly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace WG_Agent.Tests
{
    /// <summary>
    /// Inherits the per-test working folder, where the record holds ports 20001 and 20003 and the
    /// server file lists only 20001, so row 0 starts connected and row 1 does not.
    /// </summary>
    public class JobTests : ClientTest
    {
        /// <summary>
        /// A single left click at the origin, for handlers that take mouse arguments such as
        /// UpdateDriverBtn_MouseClick and LogOutBtn_MouseClick.
        /// </summary>
        private static readonly MouseEventArgs LeftClick = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);

        [Fact]
        public void StartShowsConnectionsAndBeginsPolling()
        {
            Start();

            Assert.Same(Ctrl, Form.Controls[0]);
            Assert.Equal(DockStyle.Fill, Ctrl.Dock);
            Assert.Equal("Connections", Tabs.TabPages[0].Text);
            Assert.True(Get<Timer>(Ctrl, "check_ConnTmr").Enabled);
            // Both PACs in the record are rows right after Start, before any poll has been invoked
            // by the test.
            Assert.Equal(2, PACRows);
        }

        [Fact]
        public void EachCheckRefillsTheGridFromTheAgentAndTheRecord()
        {
            Start();
            // Check_Conn is called directly with null arguments instead of waiting for
            // check_ConnTmr, so the grid is refilled once and synchronously.
            Call(Ctrl, "Check_Conn", null, null);

            Label server = Get<Label>(Ctrl, "WGServerLbl");
            Assert.Equal("Server Connected", server.Text);
            Assert.Equal(Color.Green, server.ForeColor);
            Assert.Equal(2, PACRows);
            // Row 0 takes its name and description from the record and reads Connected because
            // 20001 is in the server file; 20003 is absent there, so row 1 reads Disconnected with
            // the empty description.
            Assert.Equal(new[] { "Line-A", "20001", "Connected", "oven" }, new[] { Cell(0, 0), Cell(0, 1), Cell(0, 2), Cell(0, 3) });
            Assert.Equal(new[] { "Line-C", "20003", "Disconnected", "" }, new[] { Cell(1, 0), Cell(1, 1), Cell(1, 2), Cell(1, 3) });
            Assert.Equal(Color.Green, Grid.Rows[0].Cells[2].Style.ForeColor);
            Assert.Equal(Color.Red, Grid.Rows[1].Cells[2].Style.ForeColor);
        }

        [Fact]
        public void AddRefusesBadOrListedIdsElseSavesANewPac()
        {
            Start();
            // Each input pairs with the error at the same index: a non-number, a number the code
            // rejects, and an ID already in the grid; the second answer dismisses the error box,
            // which is Seen[1].
            string[] inputs = { "abc", "19999", "20001" };
            string[] errors = { "|Invalid Value", "|Invalid Value", "|This PAC-PORT-ID already exist." };
            for (int i = 0; i < inputs.Length; i++)
            {
                using (Dialogs d = new Dialogs(inputs[i], DialogResult.OK, DialogResult.OK))
                {
                    Call(Ctrl, "Add_Button_Click", this, EventArgs.Empty);
                    Assert.Equal(errors[i], d.Seen[1]);
                }
            }
            // None of the refused inputs added a row.
            Assert.Equal(2, PACRows);

            // Only one answer is queued, for the input box holding a valid ID that is not yet
            // listed.
            using (new Dialogs("20002", DialogResult.OK))
            {
                Call(Ctrl, "Add_Button_Click", this, EventArgs.Empty);
            }
            // The new PAC gets the name NewPAC and a dashed status until the next poll, but it is
            // written to the record at once.
            Assert.Equal(new[] { "NewPAC", "20002", "-----" }, new[] { Cell(2, 0), Cell(2, 1), Cell(2, 2) });
            Assert.Contains("PortID=\"20002\" Name=\"NewPAC\"", Record());

            // Adding 20002 to the server file is enough for the next poll to mark the new row
            // Connected.
            Server("20001 1 5.76\n20002 2 6.10");
            Call(Ctrl, "Check_Conn", null, null);
            Assert.Equal(new[] { "NewPAC", "20002", "Connected" }, new[] { Cell(2, 0), Cell(2, 1), Cell(2, 2) });
        }

        [Fact]
        public void RemoveAsksIsRefusedWhileTheTabIsOpenElseLeavesGridAndRecord()
        {
            Start();
            // With row 0's tab open, removing that row is refused after the Yes confirmation, and
            // the refusal is the second box seen.
            OpenTab(0);
            using (Dialogs d = new Dialogs(DialogResult.Yes, DialogResult.OK))
            {
                Grid.CurrentCell = Grid.Rows[0].Cells[0];
                Call(Ctrl, "RemovePACBtn_Click", this, EventArgs.Empty);
                Assert.Equal("Error|Please Close the Tab Page First", d.Seen[1]);
            }
            CloseTab();

            // Answering No to the confirmation removes nothing.
            using (new Dialogs(DialogResult.No))
            {
                Grid.CurrentCell = Grid.Rows[1].Cells[0];
                Call(Ctrl, "RemovePACBtn_Click", this, EventArgs.Empty);
            }
            Assert.Equal(2, PACRows);

            // Yes on row 1, whose tab is closed, removes it from the grid and its node from the
            // record, while row 0's node keeps its attributes.
            using (new Dialogs(DialogResult.Yes))
            {
                Grid.CurrentCell = Grid.Rows[1].Cells[0];
                Call(Ctrl, "RemovePACBtn_Click", this, EventArgs.Empty);
            }
            Assert.Equal(1, PACRows);
            Assert.Equal("20001", Cell(0, 1));
            Assert.DoesNotContain("20003", Record());
            Assert.Contains("PortID=\"20001\" Name=\"Line-A\"", Record());
        }

        [Fact]
        public void OneTabShowsThePacsTypeAndDriverVersion()
        {
            Start();
            // GetPACInfo_all is called directly to fill the page's labels without waiting for
            // GetPACInfoTmr; the version label matches the third field of 20001's line in the
            // server file.
            Account_Page page = OpenTab(0);
            Call(page, "GetPACInfo_all", null, null);

            Assert.Equal("Line-A", Tabs.TabPages[1].Text);
            Assert.Equal("20001", Get<Label>(page, "PorID_Lbl").Text);
            Assert.Equal("oven", Get<Label>(page, "DescriptionTxtLbl").Text);
            Assert.Equal("XP-8xx8-CE6", Get<Label>(page, "PacTypeLbl").Text);
            Assert.Equal("5.76", Get<Label>(page, "Driver_Verlbl").Text);
            Assert.True(Get<Timer>(page, "GetPACInfoTmr").Enabled);

            // Opening another row while a PAC tab is open adds no page: the count stays 2 and the
            // title stays Line-A.
            OpenTab(1);
            Assert.Equal(2, Tabs.TabPages.Count);
            Assert.Equal("Line-A", Tabs.TabPages[1].Text);
            CloseTab();

            // 20003 is absent from the server file, so its page shows Disconnected in the type
            // label.
            page = OpenTab(1);
            Call(page, "GetPACInfo_all", null, null);
            Assert.Equal("Disconnected", Get<Label>(page, "PacTypeLbl").Text);
        }

        [Fact]
        public void RenameRefusesAnEmptyNameElseRenamesEverywhere()
        {
            Start();
            Account_Page page = OpenTab(0);
            // An empty name brings an error box and leaves the tab title unchanged.
            using (Dialogs d = new Dialogs("", DialogResult.OK, DialogResult.OK))
            {
                Call(page, "RenameBtn_Click", this, EventArgs.Empty);
                Assert.Equal("Error|Invalid name", d.Seen[1]);
            }
            Assert.Equal("Line-A", Tabs.TabPages[1].Text);

            // An accepted name reaches the page label, the tab title, the grid cell and the record
            // in one step.
            using (new Dialogs("Boiler", DialogResult.OK))
            {
                Call(page, "RenameBtn_Click", this, EventArgs.Empty);
            }
            Assert.Equal("Boiler", Get<Label>(page, "PAC_Namelbl").Text);
            Assert.Equal("Boiler", Tabs.TabPages[1].Text);
            Assert.Equal("Boiler", Cell(0, 0));
            Assert.Contains("PortID=\"20001\" Name=\"Boiler\"", Record());
        }

        [Fact]
        public void AppliedDescriptionReachesPageRecordAndGrid()
        {
            Start();
            Account_Page page = OpenTab(0);
            // ModifyBtn_Click is called before and after the text change; after the second call
            // the description is on the page label and in the record, and it reaches the grid only
            // at the next Check_Conn.
            Call(page, "ModifyBtn_Click", this, EventArgs.Empty);
            Get<RichTextBox>(page, "DescriptionTxt").Text = "kiln";
            Call(page, "ModifyBtn_Click", this, EventArgs.Empty);

            Assert.Equal("kiln", Get<Label>(page, "DescriptionTxtLbl").Text);
            Assert.Contains("Description=\"kiln\"", Record());
            Call(Ctrl, "Check_Conn", null, null);
            Assert.Equal("kiln", Cell(0, 3));
        }

        [Fact]
        public void TheCloseMarkClosesTheTabAndKeepsNameAndDescription()
        {
            Start();
            Account_Page page = OpenTab(0);
            Get<RichTextBox>(page, "DescriptionTxt").Text = "dryer";
            // A mouse-down 5 px inside the header's left edge misses the close mark and keeps the
            // tab; CloseTab presses 10 px left of the right edge instead.
            Rectangle title = Tabs.GetTabRect(1);
            Call(Ctrl, "AccountTabCtrl_MouseDown", Tabs, new MouseEventArgs(MouseButtons.Left, 1, title.Left + 5, title.Top + 8, 0));
            Assert.Equal(2, Tabs.TabPages.Count);

            // Closing stops the page's timer and writes the description typed in the box to the
            // record, even though Modify was never pressed, and keeps the name.
            CloseTab();
            Assert.Single(Tabs.TabPages);
            Assert.False(Get<Timer>(page, "GetPACInfoTmr").Enabled);
            Assert.Equal("Line-A", Cell(0, 0));
            Assert.Contains("Name=\"Line-A\" Description=\"dryer\"", Record());
            // After closing, another row opens into the same page position with its own title.
            Assert.Equal("Line-C", OpenTab(1).Parent.Text);
        }

        [Fact]
        public void UpdateDriverRunsToSuccessOrToTheAgentsError()
        {
            // The type folder is relative and so lies under the test folder, while the two D:\temp
            // paths, with and without a trailing separator, lie outside it and are left in place
            // by Dispose.
            string typeFolder = ".\\XP-8xx8-CE6\\";
            foreach (string folder in new[] { typeFolder, "D:\\temp\\Win-GRAF\\", "D:\\temp\\Win-GRAF" })
            {
                Directory.CreateDirectory(folder);
            }
            Start();
            Account_Page page = OpenTab(0);
            Call(page, "GetPACInfo_all", null, null);
            Button btn = Get<Button>(page, "UpdateDriverBtn");
            Label step = Get<Label>(page, "progress_Steplbl");
            Action update = () => Call(page, "UpdateDriverBtn_MouseClick", btn, LeftClick);

            // Yes confirms and the later OK answers dismiss boxes; with no WinGRAF.bin in the type
            // folder, the third box reports missing driver files.
            using (Dialogs d = new Dialogs(DialogResult.Yes, DialogResult.OK, DialogResult.OK))
            {
                update();
                Assert.StartsWith("Update Driver error|One or some driver files missing", d.Seen[2]);
            }

            File.WriteAllText(Path.Combine(typeFolder, "WinGRAF.bin"), "driver");
            string runningFile = Path.Combine("D:\\temp\\Win-GRAF\\", "WinGRAF.bin");
            File.WriteAllText(runningFile, "running");
            // With Form1.Is_Updating already set, the update is refused and the file in the
            // D:\temp folder keeps its content.
            Form1.Is_Updating = true;
            using (Dialogs d = new Dialogs(DialogResult.Yes, DialogResult.OK, DialogResult.OK))
            {
                update();
                Assert.Equal("|There is another PAC updating the Win-GRAF Driver.", d.Seen[2]);
            }
            Assert.Equal("running", File.ReadAllText(runningFile));
            Form1.Is_Updating = false;

            HashSet<string> progress = new HashSet<string>();
            // Starting sets Is_Updating and hides the button before the work ends; Pump keeps the
            // message loop running and collects every progress text until the third box appears,
            // and the flag is cleared afterward.
            using (Dialogs d = new Dialogs(DialogResult.Yes, DialogResult.OK, DialogResult.OK))
            {
                update();
                Assert.True(Form1.Is_Updating);
                Assert.False(btn.Visible);
                Pump(() => { progress.Add(step.Text); return d.Seen.Count == 3; });
                Assert.StartsWith("Update Driver success|Please wait", d.Seen[2]);
            }
            Assert.Contains("50%", progress);
            Assert.Contains("100%", progress);
            Assert.False(Form1.Is_Updating);

            using (Dialogs d = new Dialogs(DialogResult.Yes, DialogResult.OK, DialogResult.OK))
            {
                // Dropping 20001 from the server file right after the start makes the running
                // update end with the agent's message and code -7, and the flag and the button are
                // restored.
                update();
                Server("20002 2 6.10");
                Pump(() => d.Seen.Count == 3);
                Assert.Equal("Update Driver error|invalid PAC-PORT-ID or PAC off-line\nError code -7", d.Seen[2]);
            }
            Assert.False(Form1.Is_Updating);
            Assert.True(btn.Visible);

            // the PAC goes off-line after the tab's last look at it: the agent refuses to start
            Server("20001 1 5.76");
            // Stopping GetPACInfoTmr keeps the page's last view of the PAC as on-line, so the
            // click passes the page's own check and the refusal comes from the start.
            Call(page, "GetPACInfo_all", null, null);
            Get<Timer>(page, "GetPACInfoTmr").Stop();
            Server("20002 2 6.10");
            using (Dialogs d = new Dialogs(DialogResult.Yes, DialogResult.OK, DialogResult.OK))
            {
                update();
                Assert.Equal("|Update Fail", d.Seen[2]);
            }
            Assert.False(Form1.Is_Updating);
            Assert.True(btn.Visible);

            // Once the page has refreshed and sees the PAC off-line, the click ends at the first
            // box, and no confirmation is shown.
            Call(page, "GetPACInfo_all", null, null);
            using (Dialogs d = new Dialogs(DialogResult.OK))
            {
                update();
                Assert.Equal("Error Updating|This PAC is disconned.", d.Seen[0]);
            }
        }

        [Fact]
        public void LogoutAsksThenClosesTheWindowAndTheNextStartShowsTheSamePacs()
        {
            Start();
            // No keeps the window and both rows.
            using (new Dialogs(DialogResult.No))
            {
                Call(Ctrl, "LogOutBtn_MouseClick", this, LeftClick);
            }
            Assert.Equal(2, PACRows);

            using (new Dialogs(DialogResult.Yes))
            {
                Call(Ctrl, "LogOutBtn_MouseClick", this, LeftClick);
            }
            Assert.Equal(0, PACRows);
            // After Yes the grid is empty; pumping messages lets the form dispose, and polling is
            // stopped.
            Pump(() => Form.IsDisposed);
            Assert.False(Get<Timer>(Ctrl, "check_ConnTmr").Enabled);

            // The record is kept across the logout, so a new Form1 shows the same PACs in the same
            // order.
            Start();
            Assert.Equal(new[] { "Line-A", "Line-C" }, new[] { Cell(0, 0), Cell(1, 0) });
        }

        [Fact]
        public void LostServerShowsDisconnectedAndTheTenthFailureRestartsPolling()
        {
            Start();
            // With the server file deleted, every poll fails; nine failures show the server label
            // as disconnected in red.
            File.Delete("WG-Communication-Server.txt");
            for (int i = 1; i < 10; i++)
            {
                Call(Ctrl, "Check_Conn", null, null);
            }
            Label server = Get<Label>(Ctrl, "WGServerLbl");
            Assert.Equal("Server Disconnected", server.Text);
            Assert.Equal(Color.Red, server.ForeColor);

            // The tenth failed poll leaves check_ConnTmr running and marks every row Disconnected.
            Call(Ctrl, "Check_Conn", null, null);
            Assert.True(Get<Timer>(Ctrl, "check_ConnTmr").Enabled);
            Assert.Equal(new[] { "Disconnected", "Disconnected" }, new[] { Cell(0, 2), Cell(1, 2) });
        }

        [Fact]
        public void Record_SurvivesAClearedList_LosesOnlyTheRemovedId_HasNoUnknownId()
        {
            Start();
            // m_portIDobj is used only as object through reflection; an ID absent from the record
            // gives null.
            object record = Get<object>(Ctrl, "m_portIDobj");
            Assert.Null(Call(record, "Find_PortID_Object", 20002));

            // Clearing the in-memory list and then saving leaves the file's nodes in place, so
            // 20003 is still written.
            Call(record, "ClearPortID_List");
            Call(record, "SaveDocument");
            Assert.Contains("PortID=\"20003\"", Record());

            // RemoveXmlNode takes the ID as an int and drops only that node, leaving the other
            // node's attributes unchanged.
            Call(record, "RemoveXmlNode", 20003);
            Assert.DoesNotContain("PortID=\"20003\"", Record());
            Assert.Contains("PortID=\"20001\" Name=\"Line-A\" Description=\"oven\"", Record());
        }
    }
}
