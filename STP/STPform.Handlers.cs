using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.IO;
using IPAddressControlLib;
using System.IO.Ports;

namespace STP
{
    /// <summary>
    /// Summary description for STPform.
    /// </summary>
    public partial class STPform : System.Windows.Forms.Form
    {
        private void clearChannelsGrid()
        {
            channelGrid.Rows.Clear();
            adjustNrOfRows();
        }

        /// <summary>
        /// Compacts storeChannels so the kept entries sit at the front in their original order,
        /// with no null gaps. Only rows whose name slot (column 0) is set are kept, and the URL
        /// slot of such a row is read as well. Example: slots [A, null, B] become [A, B, null].
        /// storeChannels must have at least channelGrid.RowCount rows.
        /// </summary>
        private void reorderChannelList()
        {
            string[,] tempArray1 = new string[channelGrid.RowCount, 2];

            int newC = 0;
            for (int i = 0; i < channelGrid.RowCount; i++)
            {
                if (storeChannels[i, 0] != null)
                {
                    tempArray1[newC, 0] = storeChannels[i, 0].readLCFfile();
                    tempArray1[newC, 1] = storeChannels[i, 1].readLCFfile();
                    newC++;
                }
            }

            // The array is cleared before the copy back, so slots at newC and beyond end up empty
            // and hold no stale entries.
            clearChannelsArray();
            for (int i = 0; i < newC; i++)
            {
                storeChannels[i, 0] = tempArray1[i, 0];
                storeChannels[i, 1] = tempArray1[i, 1];
            }
        }

        /// <summary>
        /// Truncates each name cell to chNameLength characters. With a limit of 5, "Jazz FM"
        /// becomes "Jazz ". Every row must hold a non-null value in column 1, or ToString throws.
        /// </summary>
        private void formatChannelsNames()
        {
            for (int i = 0; i < channelGrid.RowCount; i++)
            {
                if (channelGrid.Rows[i].Cells[1].Value.ToString().Length > chNameLength)
                {
                    channelGrid.Rows[i].Cells[1].Value = channelGrid.Rows[i].Cells[1].Value.ToString().Substring(0, chNameLength);
                }
            }
        }
        
        /// <summary>
        /// Applies the same truncation to the URL column, limited to urlLength. Column 2 must be
        /// non-null on every row.
        /// </summary>
        private void formatChannelsURLs()
        {
            for (int i = 0; i < channelGrid.RowCount; i++)
            {
                if (channelGrid.Rows[i].Cells[2].Value.ToString().Length > urlLength)
                {
                    channelGrid.Rows[i].Cells[2].Value = channelGrid.Rows[i].Cells[2].Value.ToString().Substring(0, urlLength);
                }
            }
        }

        /// <summary>
        /// Clearing the grid also runs adjustNrOfRows, so the loop below iterates over the rows
        /// that call leaves in place. A row gets values only when both its name and URL are stored.
        /// Other rows are left as they are.
        /// </summary>
        private void ShowFormatedChannels2()
        {
            clearChannelsGrid();

            for (int i = 0; i < channelGrid.RowCount; i++)
            {
                if (storeChannels[i, 0] != null && storeChannels[i, 1] != null)
                {
                        channelGrid.Rows[i].Cells[1].Value = storeChannels[i, 0];
                        channelGrid.Rows[i].Cells[2].Value = storeChannels[i, 1];
                }
            }

            // Truncation and renumbering run after the fill so that they see the final cell
            // values.
            formatChannelsNames();
            formatChannelsURLs();
            overrideChannelIndex();
        }

        private void showChannels2Grid()
        {
            // Compacting must come first, or empty slots would show up as gaps between the
            // displayed channels.
            reorderChannelList();
            ShowFormatedChannels2();
        }
        
        /// <summary>
        /// Returns the MD5 digest as 32 lowercase hex characters. Encoding.Default depends on the
        /// system code page, so non-ASCII input can hash differently on machines with different
        /// settings.
        /// </summary>
        private string getMd5Hash(string input)
        {
            MD5 md = MD5.Create();
            byte[] data = md.ComputeHash(System.Text.Encoding.Default.GetBytes(input));

            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < data.Length; i++)
            {
                // "x2" keeps leading zeros, so byte 0x0A gives "0a", not "a".
                sb.Append(data[i].ToString("x2"));
            }
            return sb.ToString();

        }

        private void productGroupC_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            handleDeviceChange();
        }

        private void doNotProgIPRB_CheckedChanged(object sender, System.EventArgs e)
        {
            handleIPoptions();
        }

        private void DHCPRB_CheckedChanged(object sender, System.EventArgs e)
        {
            handleIPoptions();
        }

        private void staticIPRB_CheckedChanged(object sender, System.EventArgs e)
        {
            handleIPoptions();
        }

        private void mode0RB_CheckedChanged(object sender, System.EventArgs e)
        {
            handleMODEoptions();
        }

        private void mode1RB_CheckedChanged(object sender, System.EventArgs e)
        {
            handleMODEoptions();
        }

        private void mode2RB_CheckedChanged(object sender, System.EventArgs e) 
        {
            handleMODEoptions();

            if (webURLT.Text.Trim() == "")
            {
                webURLT.Focus();
            }
        }

        private void mode3RB_CheckedChanged(object sender, System.EventArgs e)
        {
            handleMODEoptions();
        }

        private void deviceTypeC_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // bProgram_Click sets programmingParameters before the device type is read. A
            // selection change during programming therefore means the connected device differs
            // from the chosen one.
            if (programmingParameters)
            {
                if (MessageBox.Show("The connected device is not same as the device you have selected:\n\nWould you like to continue?\n\nPress YES to program settings to the device. This will only program the parameters supported by the connected device\n\nPress No to stop.",
                    "STP Information #199",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Information) == DialogResult.No)
                {
                    // userStopProg must be set before programmingFailed runs, so that it logs a
                    // cancel and skips sending the reset command.
                    userStopProg = true;
                    programmingFailed();
                }
            }
            // Runs whether or not programming was stopped.
            handleTypeChange();
        }

        private void logClearB_Click(object sender, System.EventArgs e)
        {
            handleClearLogs();
        }

        private void bLogSave_Click(object sender, System.EventArgs e)
        {
            handleSaveLogs();
        }

        private void bLogStop_Click(object sender, System.EventArgs e)
        {
            handleStopLogs();
        }

        private void STPform_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Kills the process at once. Later closing handlers and finally blocks do not run, and
            // nothing here closes the serial port first.
            Process.GetCurrentProcess().Kill();
        }

        /// <summary>
        /// Routes received serial data to exactly one consumer, checked in this priority: firmware
        /// update, bin file (only once sysReady), private key, otherwise logging.
        /// </summary>
        private void doAction()
        {
            if (isFWupdate)
            {
                loadFirmware();
            }
            else
                if (isLoadingDK && sysReady)
                {
                    loadBinFile();
                }
                else
                    if (isLoadingPK)
                    {
                        loadPrivateKey();
                    }
                    else
                        doLogging();
        }

        /// <summary>
        /// SerialPort raises this event on a worker thread. Events that arrive with no pending
        /// bytes, or while disconnected, are ignored.
        /// </summary>
        private void serialPort_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            if (serialConnected() && serialPort.BytesToRead > 0)
            {
                try
                {
                    if (serialConnected())
                    {
                        doAction();
                    }
                    else
                    {
                        // Reached only if the connection dropped between the two checks above. A
                        // failed reconnect is reported and the port is disconnected.
                        try
                        {
                            autoConnect(false);
                            doAction();
                        }
                        catch
                        {
                            MessageBox.Show("There are no devices connected!",
                            "STP Warning #205",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                            handleDisconnect();
                        }
                    }
                }
                catch
                {
                    // Any exception from doAction or from the inner handling is treated as a lost
                    // connection.
                    MessageBox.Show("Connection with the device has been lost!",
                        "STP Warning #206",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    handleDisconnect();
                }
            }
        }

        private void RFUenable_CheckedChanged(object sender, System.EventArgs e)
        {
            handleRFUoptions();
        }

        private void bProgramSettings_Click(object sender, System.EventArgs e)
        {

        }

        private void openConfigurationFileToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            handleOpenConfigFile();
        }

        private void saveConfigurationsToFileToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            handleSaveConfigFile();
        }

        private void updateFirmwareToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            // A firmware update starts only when no firmware update, bin file load or parameter
            // programming is already running.
            if (!isFWupdate && !isLoadingDK && !programmingParameters)
            {
                startFirmwareUpdate();
            }
        }

        private void exitToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
                handleDisconnect();
                Application.Exit();
        }

        private void contentsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
         Help.ShowHelp(this, helpProvider.HelpNamespace);   
        }

        private void indexToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            Help.ShowHelpIndex(this, helpProvider.HelpNamespace);
        }

        private void HowTotoolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Help.ShowHelp(this, helpProvider.HelpNamespace, "howto.html");
        }

        private void aboutToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            new AboutSTP().ShowDialog();
        }

        private void bConnect2_Click(object sender, System.EventArgs e)
        {
            // Acts as a toggle: it connects when disconnected and otherwise disconnects. The
            // driver check runs only on the connect path, and a missing driver leaves everything
            // unchanged.
            if (!serialConnected())
            {
                driverOK = VCPdriverFound();

                if (driverOK)
                {
                    autoConnect(true);
                }
                else
                {
                    return;
                }
            }
            else
            {
                handleDisconnect();
            }
        }
        
        /// <summary>
        /// Stops the programming sequence and logs why. The message follows this priority: user
        /// cancel, timeout (progFailed == 1), the last line sent from pBuffer with newlines
        /// removed, then a generic failure.
        /// </summary>
        private void programmingFailed()
        {
            // The timer is stopped first, so no further programming steps run while the failure is
            // handled.
            tProg.Enabled = false;
            programmingParameters = false;

            if (userStopProg)
            {
                debugger.sendMessage("Programming parameters canceled...");
            }
            else
                if (progFailed == 1)
                {
                    debugger.sendMessage("Programming parameters failed...Timeout!");
                }
                else if (bufferLine > 0 && pBuffer[bufferLine - 1, 1] != null)
                {
                    debugger.sendMessage("Programming parameters failed...[" + pBuffer[bufferLine - 1, 1].Replace("\n", "") + "]");
                }
                else
                {
                    debugger.sendMessage("Programming parameters failed...");
                }

            // A user cancel does not send "reset". Every other failure resets the device.
            if (!userStopProg)
            {
                CommWriteString("reset\n");
            }
                // resetProg clears userStopProg, so it must stay after the checks that read it.
                resetProg();
        }

        /// <summary>
        /// Runs one step of the programming sequence. The next buffered line is written only after
        /// the previous one was acknowledged (okFound); otherwise the reply is checked again. The
        /// timeout timer is started on every step and reset when a line is sent.
        /// </summary>
        private void programParameters()
        {
            if (programmingParameters)
            {
                startTOtimer();

                if (!gotError())
                {
                    if (okFound)
                    {
                        resetTOtimer();
                        // writeProg gets the index before it advances, so lines go out in order
                        // starting at 0.
                        writeProg(bufferLine);
                        bufferLine++;
                    }
                    else
                    {
                        check4OK();
                    }
                }
                else
                {
                    programmingFailed();
                }
            }
        }

        /// <summary>
        /// Empties the 200-row pBuffer, so pBuffer must have at least 200 rows.
        /// </summary>
        private void resetProg()
        {
            for (int i = 0; i < 200; i++)
            {
                pBuffer[i, 0] = null;
                pBuffer[i, 1] = null;
            }
            pBufferLoc = 0;
            bufferLine = 0;
            // okFound starts true so the first line is sent without waiting for an
            // acknowledgement.
            okFound = true;
            // Log parsing resumes from the current end of the log, so replies already shown are
            // not read again.
            mylocation = logsLog.Text.Length;
            progFailed = 0;
            userStopProg = false;
        }

        private void startProgramming()
        {
            if (serialConnected())
            {
                tProg.Enabled = true;
                showDebugger("Programming parameters", true);
                debugger.sendMessage("");
            }
            else
            {
                // autoConnect(false) throws when no device answers. The catch then shows the cable
                // warning and aborts programming.
                try
                {
                    autoConnect(false);
                    tProg.Enabled = true;
                    showDebugger("Programming parameters", true);
                    debugger.sendMessage("");
                }
                catch
                {
                    MessageBox.Show("Service cable not attached!",
                       "STP Warning #209",
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Warning);
                    handleDisconnect();
                    programmingFailed();
                }
            }
        }
        
        private void bProgram_Click(object sender, System.EventArgs e)
        {
            // A failed autoConnect is swallowed here, and the check below then does nothing.
            if (!serialConnected())
            {
                try
                {
                    autoConnect(false);
                }
                catch
                {
                    handleDisconnect();
                }
            }

            if (serialConnected() && !isFWupdate && !isLoadingDK)
            {
                handleRestartLogging();
                // Must be set before startRetrieveDeviceType, so that
                // deviceTypeC_SelectedIndexChanged treats the type it reads as part of
                // programming.
                programmingParameters = true;
                startRetrieveDeviceType();
            }
        }

        private void readConfigsFromDevice()
        {
            try
            {
                showDebugger("Reading device settings", true);
                startRetrieveDeviceType();
            }
            catch
            {
                handleDisconnect();
            }
        }

        private void bRead_Click(object sender, System.EventArgs e)
        {
            if (!serialConnected())
            {
                try
                {
                    autoConnect(false);
                }
                catch
                {
                    handleDisconnect();
                }
            }

            // Unlike programming, reading is also refused while programming is in progress.
            if (serialConnected() && !isLoadingDK && !isFWupdate && !programmingParameters)
            {
                    handleRestartLogging();
                    // Clears the retrieved values so the check...Found methods see their unset
                    // sentinels (-1, null, unknown) again and not results from an earlier read.
                    resetRetrievedValues();
                    readConfigsFromDevice();
            }
        }

        private void comPortBox_DropDown(object sender, System.EventArgs e)
        {
            driverOK = VCPdriverFound();
            if (driverOK)
            {
                refreshComList();
            }
        }

        private void comPortBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (serialConnected())
            {
                // SerialPort.PortName can only be changed while the port is closed, so the open
                // port is closed before switching.
                serialPort.Close();

                if (comPortBox.Text != "")
                {
                    serialPort.PortName = comPortBox.Text;
                    try
                    {
                        serialPort.Open();
                        // The chosen port is saved to the registry only after it has opened.
                        writeRegistry("CommPort", serialPort.PortName);
                        setConnectionStatus(1);
                        EnableDeviceLogging();
                    }
                    catch
                    {
                        MessageBox.Show(serialPort.PortName + " might be in use by another application. \nPlease choose another comport!",
                        "STP Information #104",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);

                        handleDisconnect();
                    }
                }
                else
                {
                    MessageBox.Show("No port open",
                    "STP Warning #213",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                    handleDisconnect();
                }
            }
            else
            {
                if (!serialConnected())
                {
                    try
                    {
                        if (comPortBox.Text != "")
                        {
                            serialPort.PortName = comPortBox.Text;
                            serialPort.Open();
                            writeRegistry("CommPort", serialPort.PortName);
                            setConnectionStatus(1);
                            EnableDeviceLogging();
                        }
                        else
                        {
                            handleDisconnect();
                        }
                    }
                    catch
                    {
                        MessageBox.Show(serialPort.PortName + " might be in use by another application. \nPlease choose another comport!",
                        "STP Information #104",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);

                        handleDisconnect();
                    }
                }
            }
        }

        private void comPortBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Swallows every key, so the port can only be chosen from the list and not typed.
            e.Handled = true;
        }

        /// <summary>
        /// Dragging is allowed only when both the source and target rows hold a channel. Any
        /// exception, such as an index of -1 from a drop outside the rows, gives false.
        /// </summary>
        private bool allowDragDrop(int i, int j)
        {
            try
            {
                if (isChannelNotEmpty(i) && isChannelNotEmpty(j))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Row i may be edited only when the row above it has a name or URL other than blank or its
        /// placeholder, so channels are filled in without gaps. An exception here allows the edit.
        /// </summary>
        private bool dontAllowCellEdit(int i)
        {
            try
            {
                if ((channelGrid.Rows[i - 1].Cells[1].Value.ToString().Trim() != "<Name>" && channelGrid.Rows[i - 1].Cells[1].Value.ToString().Trim() != "") ||
                    (channelGrid.Rows[i - 1].Cells[2].Value.ToString().Trim() != "<URL>" && channelGrid.Rows[i - 1].Cells[2].Value.ToString().Trim() != ""))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        private void channelsGridView_CellBeginEdit(object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs e)
        {
            // Row 0 is always editable because it has no row above it.
            if (e.RowIndex > 0 && dontAllowCellEdit(e.RowIndex))
            {
                e.Cancel = true;
            }
        }

        private void channelsGridView_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Empty cells get their placeholder back. The name placeholder is skipped while a row
            // is waiting to be removed (row2remove != 0).
            if (channelGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null || channelGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Trim() == "")
            {
                if (e.ColumnIndex == 1 && row2remove == 0)
                {
                    channelGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "<Name>";
                }

                if (e.ColumnIndex == 2)
                {
                    channelGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "<URL>";
                }
            }
        }

        private void channelsGridView_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            rowIndexFromMouseDown = channelGrid.HitTest(e.X, e.Y).RowIndex;
            if (rowIndexFromMouseDown != -1)
            {
                // The drag box is centred on the press point and sized by
                // SystemInformation.DragSize. With a 4×4 drag size at (100, 50), it spans (98, 48)
                // to (102, 52). A drag starts only after the pointer leaves it, so a plain click
                // does not start a drag.
                Size dragSize = SystemInformation.DragSize;
                dragBoxFromMouseDown = new Rectangle(new System.Drawing.Point(e.X - (dragSize.Width / 2), e.Y - (dragSize.Height / 2)), dragSize);
            }
            else
                dragBoxFromMouseDown = Rectangle.Empty;


            // A removal queued in row2remove is carried out on the next mouse press. If it throws,
            // row2remove keeps its value and the removal is tried again on the following press.
            if (row2remove != 0)
            {
                try
                {
                    replaceWithEmptyRow(row2remove);
                    row2remove = 0;
                }
                catch
                {
                }
            }
        }

        private void channelsGridView_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {

                if (dragBoxFromMouseDown != Rectangle.Empty &&
                    !dragBoxFromMouseDown.Contains(e.X, e.Y))
                {
                    // A read-only grid never starts a drag.
                    if (!channelGrid.ReadOnly)
                    {
                        channelGrid.DoDragDrop(channelGrid.Rows[rowIndexFromMouseDown], DragDropEffects.Move);
                    }
                }
            }
        }
        
        private void channelsGridView_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        private void channelsGridView_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // DragEventArgs gives screen coordinates, which must be converted to client
            // coordinates before HitTest.
            System.Drawing.Point clientPoint = channelGrid.PointToClient(new System.Drawing.Point(e.X, e.Y));
            rowIndexOfItemUnderMouseToDrop = channelGrid.HitTest(clientPoint.X, clientPoint.Y).RowIndex;

            if (e.Effect == DragDropEffects.Move)
            {
                DataGridViewRow rowToMove = e.Data.GetData(typeof(DataGridViewRow)) as DataGridViewRow;

                if (allowDragDrop(rowIndexOfItemUnderMouseToDrop, rowIndexFromMouseDown))
                {
                    if (rowIndexOfItemUnderMouseToDrop < channelGrid.RowCount && rowIndexOfItemUnderMouseToDrop > -1)
                    {
                        // The source row is removed before the insert, so the drop index applies
                        // to the list without it.
                        channelGrid.Rows.RemoveAt(rowIndexFromMouseDown);
                        channelGrid.Rows.Insert(rowIndexOfItemUnderMouseToDrop, rowToMove);
                    }
                    // Renumbering runs even when the drop index was out of range and nothing
                    // moved.
                    overrideChannelIndex();
                }
            }
        }

        /// <summary>
        /// Writes 1-based positions to column 0, so rows 0, 1, 2 show 1, 2, 3.
        /// </summary>
        private void overrideChannelIndex()
        {
            for (int i = 0; i < channelGrid.RowCount; i++)
            {
                channelGrid.Rows[i].Cells[0].Value = i + 1;
            }
        }

        /// <summary>
        /// Removes a row and appends a placeholder row at the end, keeping the row count unchanged.
        /// Calls from other threads are marshalled to the UI thread with Invoke, which waits for
        /// completion.
        /// </summary>
        private void replaceWithEmptyRow(int rowIndex)
        {
            if (channelGrid.InvokeRequired)
            {
                replaceWithEmptyRowD d = new replaceWithEmptyRowD(replaceWithEmptyRow);
                this.Invoke(d, new object[] { rowIndex });
            }
            else
            {
                channelGrid.Rows.RemoveAt(rowIndex);
                overrideChannelIndex();
                // The number is computed before the add. With 10 rows, the removal leaves 9 and
                // the new last row is numbered 10.
                channelGrid.Rows.Add(
              channelGrid.RowCount + 1,
              "<Name>",
              "<URL>");
            }
        }

        /// <summary>
        /// The grid's own deletion is always cancelled. In mode 3, a non-empty row is replaced by a
        /// placeholder at the end instead; otherwise nothing happens.
        /// </summary>
        private void channelsGridView_UserDeletingRow(object sender, System.Windows.Forms.DataGridViewRowCancelEventArgs e)
        {
            try
            {
                if (isChannelNotEmpty(e.Row.Index) && mode3RB.Checked)
                {
                    replaceWithEmptyRow(e.Row.Index);
                }
            }
            catch
            {
                e.Cancel = true;
            }

            e.Cancel = true;
        }

        /// <summary>
        /// Returns the first line of s, trimmed, and advances the shared mylocation past it,
        /// including the newline. For "abc\r\ndef", pos is 4, "abc" is returned and mylocation
        /// grows by 5. It returns null, leaving mylocation unchanged, when s has fewer than 2
        /// characters or no newline.
        /// </summary>
        private static string getLine(string s)
        {
            if (s.Length > 1)
            {
                if (s.Contains("\n"))
                {
                    int pos = s.IndexOf("\n");
                    s = s.Substring(0, pos);
                    mylocation = mylocation + pos + 1;
                    return s.Trim();
                }
            }
            return null;
        }

        /// <summary>
        /// Takes the trimmed text after the first colon and stores it behind the ispParameters[0]
        /// prefix. "&lt;empty&gt;" stores the prefix alone, and "Provider: abc" stores
        /// ispParameters[0] + "abc". Without a colon nothing is stored and null is returned. The
        /// return... methods below follow the same pattern for their own storeISP slot.
        /// </summary>
        private static string returnProvider(string s)
        {
            if (s.Contains(":"))
            {
                string s1 = s.Substring(s.IndexOf(":") + 1).Trim();
                if (s1 != null)
                {
                    if (s1 == "<empty>")
                    {
                        storeISP[0] = ispParameters[0];
                    }
                    else
                    {
                        storeISP[0] = ispParameters[0] + s1;
                    }
                }
                return s1;
            }
            return null;
        }

        private static string returnISPnumber(string s)
        {
            // Lines tagged [1], [2] or [3] are parsed and returned but not stored. Only lines
            // without those tags fill this slot.
            bool andMore = (s.Contains("[1]") || s.Contains("[2]") || s.Contains("[3]"));

            if (s.Contains(":"))
            {
                string s1 = s.Substring(s.IndexOf(":") + 1).Trim();
                if (s1 != null && !andMore)
                {
                    if (s1 == "<empty>")
                    {
                        storeISP[1] = ispParameters[1];
                    }
                    else
                    {
                        storeISP[1] = ispParameters[1] + s1;
                    }
                }
                return s1;
            }
            return null;
        }
        private static string returnISPusername(string s)
        {
            bool andMore = (s.Contains("[1]") || s.Contains("[2]") || s.Contains("[3]"));

            if (s.Contains(":"))
            {
                string s1 = s.Substring(s.IndexOf(":") + 1).Trim();
                if (s1 != null && !andMore)
                {
                    if (s1 == "<empty>")
                    {
                        storeISP[2] = ispParameters[2];
                    }
                    else
                    {
                        storeISP[2] = ispParameters[2] + s1;
                    }
                }
                return s1;
            }
            return null;
        }

        private static string returnISPpassword(string s)
        {
            bool andMore = (s.Contains("[1]") || s.Contains("[2]") || s.Contains("[3]"));

            if (s.Contains(":"))
            {
                string s1 = s.Substring(s.IndexOf(":") + 1).Trim();
                if (s1 != null && !andMore)
                {
                    if (s1 == "<empty>")
                    {
                        storeISP[3] = ispParameters[3];
                    }
                    else
                    {
                        storeISP[3] = ispParameters[3] + s1;
                    }
                }
                return s1;
            }
            return null;
        }

        private static string returnISPip(string s)
        {
            if (s.Contains(":"))
            {
                // The IP and fixed-IP lines share slots 4 and 5. Whichever is parsed last decides
                // both the mode letter ("D" here, "S" for fixed) and the stored address.
                storeISP[4] = ispParameters[4] + "D";
                string s1 = s.Substring(s.IndexOf(":") + 1).Trim();
                if (s1 != null)
                {
                    storeISP[5] = ispParameters[5] + s1;
                }
                return s1;
            }
            return null;
        }

        private static string returnISPfixedIP(string s)
        {
            if (s.Contains(":"))
            {
                storeISP[4] = ispParameters[4] + "S";
                string s1 = s.Substring(s.IndexOf(":") + 1).Trim();
                if (s1 != null)
                {
                    storeISP[5] = ispParameters[5] + s1;
                }
                return s1;
            }
            return null;
        }

        private static string returnISPGateway(string s)
        {
            if (s.Contains(":"))
            {
                string s1 = s.Substring(s.IndexOf(":") + 1).Trim();
                if (s1 != null)
                {
                    storeISP[6] = ispParameters[6] + s1;
                }
                return s1;
            }
            return null;
        }

        private static string returnISPdns1(string s)
        {
            if (s.Contains(":"))
            {
                string s1 = s.Substring(s.IndexOf(":") + 1).Trim();
                if (s1 != null)
                {
                    storeISP[7] = ispParameters[7] + s1;
                }
                return s1;
            }
            return null;
        }

        private static string returnISPdns2(string s)
        {
            if (s.Contains(":"))
            {
                string s1 = s.Substring(s.IndexOf(":") + 1).Trim();
                if (s1 != null)
                {
                    storeISP[8] = ispParameters[8] + s1;
                }
                return s1;
            }
            return null;
        }

        private static string returnISPnetMask(string s)
        {
            if (s.Contains(":"))
            {
                string s1 = s.Substring(s.IndexOf(":") + 1).Trim();
                if (s1 != null)
                {
                    storeISP[9] = ispParameters[9] + s1;
                }
                return s1;
            }
            return null;
        }

        private static string returnISPwebURL(string s)
        {
            if (s.Contains(":"))
            {
                string s1 = s.Substring(s.IndexOf(":") + 1).Trim();
                if (s1 != null)
                {
                    storeISP[10] = ispParameters[10] + s1;
                }
                return s1;
            }
            return null;
        }

        private static string returnISPrfu(string s)
        {
            if (s.Contains(":"))
            {
                string s1 = s.Substring(s.IndexOf(":") + 1).Trim();
                if (s1 != null)
                {
                    // Only exactly "Enabled" or "Disabled" is accepted. Any other value sets slot
                    // 11 back to null, which fails every status check that requires that slot.
                    if (s1.Trim() == "Enabled")
                    {
                        storeISP[11] = ispParameters[11] + "T";
                    }
                    else
                        if (s1.Trim() == "Disabled")
                        {
                            storeISP[11] = ispParameters[11] + "F";
                        }
                        else
                        {
                            storeISP[11] = null;
                        }
                }
                return s1;
            }
            return null;
        }

        private static string returnISPrfuURL(string s)
        {
            if (s.Contains(":"))
            {
                string s1 = s.Substring(s.IndexOf(":") + 1).Trim();
                if (s1 != null)
                {
                    storeISP[12] = ispParameters[12] + s1;
                }
                return s1;
            }
            return null;
        }

        private void startTOtimer()
        {
            toTimer.Enabled = true;
        }
        
        private void resetTOtimer()
        {
            timeoutCounter = 0;
            timerXpired = false;
            toTimer.Enabled = false;   
        }

        /// <summary>
        /// The check... methods return true when waiting can stop, either because the value arrived
        /// or because the timeout was handled. On timeout, the result of handleReadFailed is
        /// returned.
        /// </summary>
        private bool checkModeFound()
        {
            if (timerXpired)
            {
                return handleReadFailed("Read\tMode\t\t\tTimeout\n", true);
            }

            // Only modes 1 to 3 count as received.
            if (retrievedMode > 0 && retrievedMode < 4)
            {   
                return true;
            }

            return false;
        }

        private bool checkCPWverified()
        {
            // A timeout counts as done here, without reporting a failure or stopping the timer.
            if (timerXpired || cpwVerified > -1)
            {
                return true;
            }

            return false;
        }

        private bool checkCustomerIDFound()
        {
            // As in checkCPWverified, a timeout ends the wait without a failure report.
            if (retrievedCustomerID > -1 || timerXpired )
            {
                return true;
            }

            return false;
        }

        private bool checkSyStatFound()
        {
            // Unlike the other checks, a timeout here sets readFailed and stops the timer
            // directly.
            if (timerXpired)
            {
                readFailed = true;
                resetTOtimer();
                return true;
            }

            if (retrievedSyStat > 0)
            {

                return true;
            }
            return false;
        }

        private bool checkTypeFound()
        {
            if (timerXpired)
            {
                return handleReadFailed("Read\tType\t\t\tTimeout\n", true);
            }

            if (deviceType != STPform.TdeviceType.unknown)
            {

                return true;
            }

            return false;
        }

        private bool checkLangFound()
        {
            if (timerXpired)
            {
                return handleReadFailed("Read\tLanguage\t\t\tTimeout\n", true);
            }

            if (retrievedLangIndex > -1)
            {
                return true;
            }

            return false;
        }

        private bool checkVolumeFound()
        {
            if (timerXpired)
            {
                return handleReadFailed("Read\tVolume\t\t\tTimeout\n", true);
            }

            // A volume of -200 or below means the volume has not been received.
            if (retrievedVol > -200)
            {
                return true;
            }

            return false;
        }

        private bool checkBassFound()
        {            
            if (timerXpired)
            {
                return handleReadFailed("Read\tBass\t\t\tTimeout\n", true);
            }

            if (retrievedBass > -1)
            {
                return true;
            }

            return false;
        }

        private bool checkTrebleFound()
        {
            if (timerXpired)
            {
                return handleReadFailed("Read\tTreble\t\t\tTimeout\n", true);
            }

            // Only treble values from -8 to 7 count as received.
            if (retrievedTreble > -9 && retrievedTreble < 8)
            {
                return true;
            }

            return false;
        }

        private bool checkDeviceFound()
        {
            if (timerXpired)
            {
                return handleReadFailed("Read\tDevice\t\t\tTimeout\n", true);
            }

            if (productGroup != STPform.TproductGroup.unknown)
            {

                return true;
            }


            return false;
        }

        private bool checkSnumFound()
        {
            if (timerXpired)
            {
                return handleReadFailed("Read\tSerialnumber\t\t\tTimeout\n", true);
            }

            if (retrievedSnum != null)
            {
                return true;
            }

            return false;
        }

        private bool checkLogLevFound()
        {
            if (timerXpired)
            {
                return handleReadFailed("Read\tLog level\t\t\tTimeout\n", true);
            }

            if (retrievedLogLev > -1)
            {
                return true;
            }

            return false;
        }

        private bool checkSchedAndSafFound()
        {
            if (timerXpired)
            {
                return handleReadFailed("Read\tSchedule/SAF \t\tTimeout\n", true);
            }

            if (retrievedSchedUrl != null && retrievedPlsUdUrl != null)
            {
                return true;
            }

            return false;
        }

        private bool checkChannelsDone()
        {
            // A negative nChannels means the channel count has not arrived yet. Until then the
            // timeout is not checked, and this keeps returning false.
            if (nChannels >= 0)
            {
                if (nChannels == 0 )
                {
                    debugger.sendMessage("No channels have been programmed in EEPROM");
                    return true;
                }

                if (timerXpired)
                {

                    return handleReadFailed("Read\tChannels\t\t\tTimeout\n", true);
                }

                // Completion is judged only by the URL of the last channel, which assumes earlier
                // channels are filled before it.
                if (tempStoreChannels[nChannels - 1, 1] != null)
                {
                    return true;
                }

                return false;
            }

            return false;
        }

        private bool checkEncDone()
        {

            if (timerXpired)
            {
                readFailed = true;
                // On timeout, the encoder errors are printed and the debugger window is shown
                // before the timer stops.
                printEncErrors();
                debugger.Show();
                resetTOtimer();
                return true;
            }

            if(returnSASstatusEnc())
            {
                resetTOtimer();
                return true;
            }

            return false;
        }

        private bool checkTelnetDone()
        {
            if (timerXpired)
            {
                return handleReadFailed("Read\tTelnet\t\tTimeout\n", true);
            }

            if (retrievedTelnet > -1)
            {
                resetTOtimer();
                return true;
            }

            return false;
        }

        private bool checkRdsDone()
        {
            if (timerXpired)
            {
                return handleReadFailed("Read\tRDS\t\tTimeout\n", true);
            }

            if (retrievedRdsEnable > -1 && retrievedRdsBaudrate > 0)
            {
                resetTOtimer();
                return true;
            }

            return false;
        }

        private bool checkProxyDone()
        {
            if (timerXpired)
            {
                return handleReadFailed("Read\tProxy\t\tTimeout\n", true);
            }

            if (retrievedProxyEnabled > -1 && retrievedProxyUrl != null)
            {
                resetTOtimer();
                return true;
            }

            return false;
        }

        /////////////////////////////////////////////////////////////
        //STATUS RETURN
        //////////////////////////////////////////////////////////////
        private bool returnSASstatusEnc()
        {
            // storeEnc counts as complete when its last element is set, so it must be filled from
            // the front.
            if (storeEnc[storeEnc.Length - 1] == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Provider, mode, addresses, URL and RFU fields are required. Number, username and
        /// password (slots 1 to 3) are not.
        /// </summary>
        private bool returnSIRstatusISP()
        {
            //ISP[0] = Provider
            //ISP[1] = NUmber
            //ISP[2] = Username
            //ISP[3] = Password
            //ISP[4] = MODE
            //ISP[5] = IP
            //ISP[6} = GATEWAY
            //ISP[7] = DNS1
            //ISP[8] = DNS2
            //ISP[9] = NETMASK
            //ISP[10] = URL
            //ISP[11] = RFU
            //ISP[12] = RFUURL

            if (storeISP[0] != null && storeISP[4] != null && storeISP[5] != null && storeISP[6] != null && storeISP[7] != null && storeISP[8] != null && storeISP[9] != null && storeISP[10] != null &&
                    storeISP[11] != null && storeISP[12] != null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Each status method below requires its own subset of storeISP slots. Each returns true
        /// only when every slot it lists is non-null.
        /// </summary>
        private bool returnEVoldE12statusISP()
        {
            if (storeISP[0] != null && storeISP[10] != null)
            {
                return true;
            }

            return false;
        }

        private bool returnUSBTTEnewUSBEmo12statusISP()
        {
            if (storeISP[0] != null && storeISP[1] != null && storeISP[2] != null && storeISP[3] != null && storeISP[4] != null &&
                    storeISP[5] != null && storeISP[6] != null && storeISP[7] != null && storeISP[8] != null &&
                        storeISP[10] != null && storeISP[11] != null && storeISP[12] != null)
            {
                return true;
            }

            return false;
        }

        private bool returnUSBTTEnewUSBEmo3statusISP()
        {
            if (storeISP[0] != null && storeISP[1] != null && storeISP[2] != null && storeISP[3] != null && storeISP[4] != null &&
                    storeISP[5] != null && storeISP[6] != null && storeISP[7] != null && storeISP[8] != null &&
                        storeISP[11] != null && storeISP[12] != null)
            {
                return true;
            }

            return false;
        }

        private bool returnObdetixUSBEoldMO12statusISP()
        {
            if (storeISP[0] != null && storeISP[10] != null && storeISP[11] != null && storeISP[12] != null)
            {
                return true;
            }

            return false;
        }

        private bool returnObdetixUSBEoldMO3statusISP()
        {
            if (storeISP[0] != null && storeISP[11] != null && storeISP[12] != null)
            {
                return true;
            }

            return false;
        }


        private bool returnObdetixTTEnewEMO12statusISP()
        {
            if (storeISP[0] != null && storeISP[1] != null && storeISP[2] != null && storeISP[3] != null && storeISP[4] != null &&
                    storeISP[5] != null && storeISP[6] != null && storeISP[7] != null && storeISP[8] != null && storeISP[10] != null)
            {
                return true;
            }

            return false;
        }

        private bool returnObdetixTTEnewEMO3statusISP()
        {
            if (storeISP[0] != null && storeISP[1] != null && storeISP[2] != null && storeISP[3] != null && storeISP[4] != null &&
                    storeISP[5] != null && storeISP[6] != null && storeISP[7] != null && storeISP[8] != null)
            {
                return true;
            }

            return false;
        }

        private bool returnObdetixEoldMO3statusISP()
        {
            if(storeISP[0] != null)
            {
                return true;
            }

            return false;
        }
    }


}
