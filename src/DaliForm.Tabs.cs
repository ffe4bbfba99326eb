/*
 * Drives a DALI bus from the form's tabs: a timer-stepped discovery state machine, a sender for
 * single table commands, and three level channels shown as a colour, with a hue demo and level
 * polling. Each discovery tick runs one step, picks the next state and the delay before the next
 * tick, and passes the search window, the group counter and dev_addr between ticks through form
 * fields. Discovery steps look up each command's address byte, code and reply flag with
 * findDaliCmdDetails and pass them to WriteToDali, whose boolean result is treated as "answered".
 * The channel handlers share the Value_ARC and Address_ARC fields, and update_Address_ARC runs
 * before writes so the address bytes match the current controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Media;

namespace GenericHid
{
    /// <summary>
    /// Used for windows forms display of connected HID peripherals.
    /// </summary>
    public partial class DaliForm : Form
    {
        /// <summary>
        /// Runs one step of discovery per tick. START and TERMINATE send terminate, then
        /// initialise. INITIALISE either rescans the 64 short addresses against the grid, or, with
        /// New Initialisation, clears everything and goes through RESET_DTR,
        /// STORE_DTR_AS_SHORT_ADDRESS and REMOVE_FROM_GROUP. After that come randomise and, per
        /// device, a binary SEARCH_ADDR, PROGRAM_SHORT_ADDRESS and GET_INFO, until STOP restores
        /// the controls and sets IDLE.
        /// </summary>
        private void timerDiscovery_Tick(object sender, EventArgs e)
        {
            // The timer stays off while the step runs and is turned back on at the end only when
            // the state is not IDLE, so the Interval chosen below counts from that re-enable.
            timerDiscovery.Enabled = false;
            Boolean responseExpected;
            byte cmd_addr, cmd_code;
            Boolean answered;
            byte ret_data, ret_stat;
            uint address_counter;
            byte address16;
            Boolean existing_device_found;

            // Checked before the switch so the STOP case runs on this same tick instead of the
            // current state's step.
            if (!myDeviceDetected)
            {
                // Jump to discovery stop if DALI Master is disconnected
                discoveryState = discovery_state.DISCOVERY_STOP;
            }

            switch (discoveryState)
            {
                case discovery_state.DISCOVERY_START:
                    // Terminate
                    findDaliCmdDetails(dali_cmd_number.DALI_CMD_TERMINATE, out cmd_addr, out cmd_code, out responseExpected);
                    WriteToDali(cmd_addr, cmd_code, responseExpected, false, out ret_data, out ret_stat);
                    // Next step
                    discoveryState = discovery_state.DISCOVERY_TERMINATE;
                    // Interval is in milliseconds and is set per step: 30 after terminate, 60
                    // after initialise and after the broadcast store, group and randomise steps,
                    // and 15 between compare steps of the search.
                    timerDiscovery.Interval = 30;
                    break;
                case discovery_state.DISCOVERY_TERMINATE:
                    // Initialise DALI
                    findDaliCmdDetails(dali_cmd_number.DALI_CMD_INITIALISE, out cmd_addr, out cmd_code, out responseExpected);
                    WriteToDali(cmd_addr, cmd_code, responseExpected, false, out ret_data, out ret_stat);
                    // Next step
                    discoveryState = discovery_state.DISCOVERY_INITIALISE;
                    timerDiscovery.Interval = 60;
                    break;
                case discovery_state.DISCOVERY_INITIALISE:
                    if (checkBoxNewInitialisation.Checked == true)
                    {
                        // if New Initialisation selected -> all existing DALI entries are deleted
                        clearDaliDeviceList();
                        // Reset data transfer register
                        findDaliCmdDetails(dali_cmd_number.DALI_CMD_DATA_TRANSFER_REGISTER_DTR, out cmd_addr, out cmd_code, out responseExpected);
                        // The data byte 0xFF replaces the table's command code, so DTR is loaded
                        // with 0xFF, which RESET_DTR then stores in every device as its short
                        // address.
                        WriteToDali(cmd_addr, 0xFF, responseExpected, false, out ret_data, out ret_stat);
                        // Next step
                        discoveryState = discovery_state.DISCOVERY_RESET_DTR;
                        timerDiscovery.Interval = 30;
                    }
                    else
                    {
                        // Rescan without clearing. row_c walks the grid alongside address16, and
                        // only the row at row_c is compared, so matches are found only if the rows
                        // are in ascending address order with one row per address.
                        byte row_c;
                        // address_counter always equals address16; both start at 0 and go up once
                        // per pass, and the uint copy feeds the list helpers and the shift.
                        address_counter = 0;
                        row_c = 0;
                        for (address16 = 0; address16 < 64; address16++)
                        {
                            existing_device_found = false;
                            // Check whether the current list row holds this address
                            if (row_c < dataGridView1.RowCount)
                            {
                                // dev_addr is a form field, so this scan overwrites the value
                                // GET_INFO reads; cell 0 must hold text that Byte.Parse accepts.
                                dev_addr = Byte.Parse(dataGridView1.Rows[row_c].Cells[0].Value.ToString());
                                if (address_counter == dev_addr)
                                {
                                    existing_device_found = true;
                                }
                            }
                            // Query potential device
                            findDaliCmdDetails(dali_cmd_number.DALI_CMD_QUERY_CONTROL_GEAR, out cmd_addr, out cmd_code, out responseExpected);
                            // The short address goes into bits 1..6, and bit 0 of the table's
                            // address byte is kept. Address 5 adds 0x0A, and address 63 adds 0x7E.
                            cmd_addr |= (byte)((address_counter) << 1);
                            answered = WriteToDali(cmd_addr, cmd_code, responseExpected, false, out ret_data, out ret_stat);
                            // An answer means a device holds this short address. A new one gets a
                            // list place plus its type and version, a known one is marked
                            // connected, and in both cases row_c moves to the next row.
                            if (answered == true)
                            {
                                if (existing_device_found == false)
                                {
                                    createNewPlaceInDeviceList(address_counter);
                                    // and query type
                                    findDaliCmdDetails(dali_cmd_number.DALI_CMD_QUERY_DEVICE_TYPE, out cmd_addr, out cmd_code, out responseExpected);
                                    cmd_addr |= (byte)((address_counter) << 1);
                                    answered = WriteToDali(cmd_addr, cmd_code, responseExpected, false, out ret_data, out ret_stat);
                                    if (answered == true)
                                    {
                                        setDaliDeviceListType(address_counter, ret_data);
                                    }
                                    // and query version
                                    findDaliCmdDetails(dali_cmd_number.DALI_CMD_QUERY_VERSION_NUMBER, out cmd_addr, out cmd_code, out responseExpected);
                                    cmd_addr |= (byte)((address_counter) << 1);
                                    answered = WriteToDali(cmd_addr, cmd_code, responseExpected, false, out ret_data, out ret_stat);
                                    if (answered == true)
                                    {
                                        setDaliDeviceListVersion(address_counter, ret_data);
                                    }
                                }
                                else
                                {
                                    setDaliDeviceListConnected(address_counter, true);
                                }
                                row_c++;
                            }
                            else
                            {
                                // No answer from an address the grid lists: it is marked
                                // disconnected, and with Remove checked its row is deleted. row_c
                                // then stays put because the next row slides into that index.
                                if (existing_device_found == true)
                                {
                                    setDaliDeviceListConnected(address_counter, false);

                                    if (checkBoxRemove.Checked == true)
                                    {
                                        dataGridView1.Rows.RemoveAt(row_c);
                                        textBoxDaliDevices.Text = dataGridView1.RowCount.ToString();
                                    }
                                    else
                                    {
                                        row_c++;
                                    }
                                }
                            }
                            address_counter++;
                        }
                        // Cleanup steps
                        findDaliCmdDetails(dali_cmd_number.DALI_CMD_TERMINATE, out cmd_addr, out cmd_code, out responseExpected);
                        WriteToDali(cmd_addr, cmd_code, responseExpected, true, out ret_data, out ret_stat);
                        findDaliCmdDetails(dali_cmd_number.DALI_CMD_INITIALISE, out cmd_addr, out cmd_code, out responseExpected);
                        // Unlike DISCOVERY_TERMINATE, initialise is sent here with 0xFF as data
                        // instead of the table's code.
                        WriteToDali(cmd_addr, 0xFF, responseExpected, false, out ret_data, out ret_stat);
                        // Next step
                        discoveryGroupAddress = 15;
                        // The group counter is already at 15, so the next REMOVE_FROM_GROUP tick
                        // raises it to 16 and goes straight to randomise; a rescan skips the group
                        // removal and continues with randomise and the search.
                        discoveryState = discovery_state.DISCOVERY_REMOVE_FROM_GROUP;
                        timerDiscovery.Interval = 60;

                    }
                    break;
                case discovery_state.DISCOVERY_RESET_DTR:
                    // Store DTR as Short Address with Broadcast
                    findDaliCmdDetails(dali_cmd_number.DALI_CMD_STORE_DTR_AS_SHORT_ADDRESS, out cmd_addr, out cmd_code, out responseExpected);
                    // ORing 0xFE sets address bits 1..7 to the broadcast pattern and keeps bit 0
                    // from the table's address byte.
                    WriteToDali((byte)(cmd_addr | 0xFE), cmd_code, responseExpected, false, out ret_data, out ret_stat);
                    // Next step
                    discoveryState = discovery_state.DISCOVERY_STORE_DTR_AS_SHORT_ADDRESS;
                    timerDiscovery.Interval = 60;
                    break;
                case discovery_state.DISCOVERY_STORE_DTR_AS_SHORT_ADDRESS:
                    // Initiate removing from all groups
                    discoveryGroupAddress = 0;
                    // Group 0 is removed here and groups 1 to 15 on the next fifteen ticks. The 60
                    // ms interval set below stays in force for those ticks because cases 1 to 15
                    // set none.
                    findDaliCmdDetails(dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_0, out cmd_addr, out cmd_code, out responseExpected);
                    WriteToDali((byte)(cmd_addr | 0xFE), cmd_code, responseExpected, false, out ret_data, out ret_stat);
                    // Next step
                    discoveryState = discovery_state.DISCOVERY_REMOVE_FROM_GROUP;
                    timerDiscovery.Interval = 60;
                    break;
                case discovery_state.DISCOVERY_REMOVE_FROM_GROUP:
                    // The counter is raised before the switch, so entering with 0 sends group 1,
                    // and the tick that reaches 16 sends randomise instead of a removal.
                    discoveryGroupAddress++;
                    switch (discoveryGroupAddress)
                    {
                        case 1:
                            findDaliCmdDetails(dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_1, out cmd_addr, out cmd_code, out responseExpected);
                            WriteToDali((byte)(cmd_addr | 0xFE), cmd_code, responseExpected, false, out ret_data, out ret_stat);
                            break;
                        case 2:
                            findDaliCmdDetails(dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_2, out cmd_addr, out cmd_code, out responseExpected);
                            WriteToDali((byte)(cmd_addr | 0xFE), cmd_code, responseExpected, false, out ret_data, out ret_stat);
                            break;
                        case 3:
                            findDaliCmdDetails(dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_3, out cmd_addr, out cmd_code, out responseExpected);
                            WriteToDali((byte)(cmd_addr | 0xFE), cmd_code, responseExpected, false, out ret_data, out ret_stat);
                            break;
                        case 4:
                            findDaliCmdDetails(dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_4, out cmd_addr, out cmd_code, out responseExpected);
                            WriteToDali((byte)(cmd_addr | 0xFE), cmd_code, responseExpected, false, out ret_data, out ret_stat);
                            break;
                        case 5:
                            findDaliCmdDetails(dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_5, out cmd_addr, out cmd_code, out responseExpected);
                            WriteToDali((byte)(cmd_addr | 0xFE), cmd_code, responseExpected, false, out ret_data, out ret_stat);
                            break;
                        case 6:
                            findDaliCmdDetails(dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_6, out cmd_addr, out cmd_code, out responseExpected);
                            WriteToDali((byte)(cmd_addr | 0xFE), cmd_code, responseExpected, false, out ret_data, out ret_stat);
                            break;
                        case 7:
                            findDaliCmdDetails(dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_7, out cmd_addr, out cmd_code, out responseExpected);
                            WriteToDali((byte)(cmd_addr | 0xFE), cmd_code, responseExpected, false, out ret_data, out ret_stat);
                            break;
                        case 8:
                            findDaliCmdDetails(dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_8, out cmd_addr, out cmd_code, out responseExpected);
                            WriteToDali((byte)(cmd_addr | 0xFE), cmd_code, responseExpected, false, out ret_data, out ret_stat);
                            break;
                        case 9:
                            findDaliCmdDetails(dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_9, out cmd_addr, out cmd_code, out responseExpected);
                            WriteToDali((byte)(cmd_addr | 0xFE), cmd_code, responseExpected, false, out ret_data, out ret_stat);
                            break;
                        case 10:
                            findDaliCmdDetails(dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_10, out cmd_addr, out cmd_code, out responseExpected);
                            WriteToDali((byte)(cmd_addr | 0xFE), cmd_code, responseExpected, false, out ret_data, out ret_stat);
                            break;
                        case 11:
                            findDaliCmdDetails(dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_11, out cmd_addr, out cmd_code, out responseExpected);
                            WriteToDali((byte)(cmd_addr | 0xFE), cmd_code, responseExpected, false, out ret_data, out ret_stat);
                            break;
                        case 12:
                            findDaliCmdDetails(dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_12, out cmd_addr, out cmd_code, out responseExpected);
                            WriteToDali((byte)(cmd_addr | 0xFE), cmd_code, responseExpected, false, out ret_data, out ret_stat);
                            break;
                        case 13:
                            findDaliCmdDetails(dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_13, out cmd_addr, out cmd_code, out responseExpected);
                            WriteToDali((byte)(cmd_addr | 0xFE), cmd_code, responseExpected, false, out ret_data, out ret_stat);
                            break;
                        case 14:
                            findDaliCmdDetails(dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_14, out cmd_addr, out cmd_code, out responseExpected);
                            WriteToDali((byte)(cmd_addr | 0xFE), cmd_code, responseExpected, false, out ret_data, out ret_stat);
                            break;
                        case 15:
                            findDaliCmdDetails(dali_cmd_number.DALI_CMD_REMOVE_FROM_GROUP_15, out cmd_addr, out cmd_code, out responseExpected);
                            WriteToDali((byte)(cmd_addr | 0xFE), cmd_code, responseExpected, false, out ret_data, out ret_stat);
                            break;
                        case 16:
                            // Lower starts at 0 and Upper at 0x1000000, one past the largest
                            // 24-bit value. With Current 0 and New 0xFFFFFF all three bytes
                            // differ, so the next three ticks send L, M and H before the first
                            // compare.
                            discoverySearchAddrCurrent = 0x0;
                            discoverySearchAddrNew = 0xFFFFFF;
                            discoverySearchAddrUpper = 0x1000000;
                            discoverySearchAddrLower = 0x0;
                            // Randomise
                            findDaliCmdDetails(dali_cmd_number.DALI_CMD_RANDOMISE, out cmd_addr, out cmd_code, out responseExpected);
                            WriteToDali(cmd_addr, cmd_code, responseExpected, false, out ret_data, out ret_stat);
                            // Next step
                            discoveryState = discovery_state.DISCOVERY_SEARCH_ADDR;
                            timerDiscovery.Interval = 60;
                            break;
                    }
                    break;
                case discovery_state.DISCOVERY_SEARCH_ADDR:
                    // Each tick sends at most one search byte. The lowest byte of Current that
                    // differs from New is copied over and sent, low, then middle, then high, and
                    // compare is sent only when all three match. Example: Current 0xFFFFFF and New
                    // 0x800000 send L=0x00, then M=0x00, then H=0x80, then compare at 0x800000.
                    if ((discoverySearchAddrCurrent & 0x0000FF) != (discoverySearchAddrNew & 0x0000FF))
                    {
                        discoverySearchAddrCurrent &= 0xFFFF00;
                        discoverySearchAddrCurrent |= (discoverySearchAddrNew & 0x0000FF);
                        findDaliCmdDetails(dali_cmd_number.DALI_CMD_SEARCH_ADDR_L, out cmd_addr, out cmd_code, out responseExpected);
                        WriteToDali(cmd_addr, (byte)(discoverySearchAddrCurrent & 0x0000FF), responseExpected, false, out ret_data, out ret_stat);
                        timerDiscovery.Interval = 30;
                    }
                    else if ((discoverySearchAddrCurrent & 0x00FF00) != (discoverySearchAddrNew & 0x00FF00))
                    {
                        discoverySearchAddrCurrent &= 0xFF00FF;
                        discoverySearchAddrCurrent |= (discoverySearchAddrNew & 0x00FF00);
                        findDaliCmdDetails(dali_cmd_number.DALI_CMD_SEARCH_ADDR_M, out cmd_addr, out cmd_code, out responseExpected);
                        WriteToDali(cmd_addr, (byte)((discoverySearchAddrCurrent & 0x00FF00) >> 8), responseExpected, false, out ret_data, out ret_stat);
                        timerDiscovery.Interval = 30;
                    }
                    else if ((discoverySearchAddrCurrent & 0xFF0000) != (discoverySearchAddrNew & 0xFF0000))
                    {
                        discoverySearchAddrCurrent &= 0x00FFFF;
                        discoverySearchAddrCurrent |= (discoverySearchAddrNew & 0xFF0000);
                        findDaliCmdDetails(dali_cmd_number.DALI_CMD_SEARCH_ADDR_H, out cmd_addr, out cmd_code, out responseExpected);
                        WriteToDali(cmd_addr, (byte)((discoverySearchAddrCurrent & 0xFF0000) >> 16), responseExpected, false, out ret_data, out ret_stat);
                        timerDiscovery.Interval = 30;
                    }
                    else
                    {
                        findDaliCmdDetails(dali_cmd_number.DALI_CMD_COMPARE, out cmd_addr, out cmd_code, out responseExpected);
                        // answered here means some device replied to compare at the search address
                        // Current.
                        answered = WriteToDali(cmd_addr, cmd_code, responseExpected, false, out ret_data, out ret_stat);

                        // At the top of the range, an answer starts the halving; on the first
                        // compare after a reset this gives New = (0x1000000 - 0) / 2 = 0x800000.
                        if (discoverySearchAddrCurrent == 0xFFFFFF)
                        {
                            if (answered == true)
                            {
                                discoverySearchAddrNew = (discoverySearchAddrUpper - discoverySearchAddrLower) / 2;
                                timerDiscovery.Interval = 15;
                            }
                            else
                            {
                                // Terminate as Two devices with same address
                                findDaliCmdDetails(dali_cmd_number.DALI_CMD_TERMINATE, out cmd_addr, out cmd_code, out responseExpected);
                                WriteToDali(cmd_addr, cmd_code, responseExpected, false, out ret_data, out ret_stat);
                                // Next step
                                discoveryState = discovery_state.DISCOVERY_STOP;
                                timerDiscovery.Interval = 30;
                            }
                        }
                        else
                        {
                            // Below the top, each compare halves the window: an answer moves Upper
                            // down to Current, no answer moves Lower up to Current, and New is set
                            // to the midpoint. Example from Lower 0 and Upper 0x1000000 at
                            // 0x800000: an answer gives New 0x800000 - 0x400000 = 0x400000, and
                            // silence gives 0x800000 + 0x400000 = 0xC00000.
                            if (answered == true)
                            {
                                // reduce upper bound
                                discoverySearchAddrUpper = discoverySearchAddrCurrent;
                                // The device counts as isolated when Upper sits just above Lower,
                                // or when an answer came at address 0; Current then holds its
                                // random address. Example: Lower 0x3FF and an answer at 0x400.
                                if ((discoverySearchAddrUpper == discoverySearchAddrLower + 1) || (discoverySearchAddrUpper == 0))
                                {
                                    // A new short address is given only while the grid holds fewer
                                    // than 64 rows.
                                    if (dataGridView1.RowCount < 64)				// less than 64 devices found
                                    {
                                    address16 = getNewDaliAddress();
                                    findDaliCmdDetails(dali_cmd_number.DALI_CMD_PROGRAM_SHORT_ADDRESS, out cmd_addr, out cmd_code, out responseExpected);
                                    // The address is sent as (address << 1) | 1, so 10 becomes
                                    // 0x15.
                                    WriteToDali(cmd_addr, (byte)((address16 << 1) | 1), responseExpected, false, out ret_data, out ret_stat);
                                    discoveryState = discovery_state.DISCOVERY_PROGRAM_SHORT_ADDRESS;
                                    timerDiscovery.Interval = 30;
                                    }
                                    else                                                // more than 64 devices found
                                    {
                                        // Terminate 
                                        showErrorDialog("Too many DALI devices on the bus. Discovery terminated.");
                                        findDaliCmdDetails(dali_cmd_number.DALI_CMD_TERMINATE, out cmd_addr, out cmd_code, out responseExpected);
                                        WriteToDali(cmd_addr, cmd_code, responseExpected, false, out ret_data, out ret_stat);
                                        discoveryState = discovery_state.DISCOVERY_STOP;
                                        timerDiscovery.Interval = 30;
                                    }
                                }
                                else
                                {
                                    discoverySearchAddrNew = discoverySearchAddrUpper - (discoverySearchAddrUpper - discoverySearchAddrLower) / 2;
                                    timerDiscovery.Interval = 15;
                                }
                            }
                            else
                            {
                                // increase lower bound
                                discoverySearchAddrLower = discoverySearchAddrCurrent;
                                // When the window is down to one step, New becomes Upper, so the
                                // next compare is at Upper, and an answer there meets the
                                // isolation test above. Example: Lower 0x3FF and Upper 0x400 give
                                // New 0x400.
                                if (discoverySearchAddrUpper == discoverySearchAddrLower + 1)
                                {
                                    discoverySearchAddrNew = discoverySearchAddrUpper;
                                }
                                else
                                {
                                    discoverySearchAddrNew = discoverySearchAddrLower + (discoverySearchAddrUpper - discoverySearchAddrLower) / 2;
                                }
                                timerDiscovery.Interval = 15;
                            }
                        }
                    }
                    break;
                case discovery_state.DISCOVERY_PROGRAM_SHORT_ADDRESS:
                    // Now query the device, should be at same address
                    findDaliCmdDetails(dali_cmd_number.DALI_CMD_QUERY_SHORT_ADDRESS, out cmd_addr, out cmd_code, out responseExpected);
                    answered = WriteToDali(cmd_addr, cmd_code, responseExpected, false, out ret_data, out ret_stat);
                    if (answered == true)
                    {
                        // The reply is shifted right by one, so 0x15 gives 10. dev_addr is the
                        // form field GET_INFO reads on the next tick, and the entry records
                        // Current, which still holds the random address found by the search.
                        // Withdraw is sent before moving on.
                        dev_addr = (byte)(ret_data >> 1);
                        createNewPlaceInDeviceList(dev_addr);
                        setDaliDeviceListRandomAddr(dev_addr, discoverySearchAddrCurrent);
                        findDaliCmdDetails(dali_cmd_number.DALI_CMD_WITHDRAW, out cmd_addr, out cmd_code, out responseExpected);
                        WriteToDali(cmd_addr, cmd_code, responseExpected, false, out ret_data, out ret_stat);
                        discoveryState = discovery_state.DISCOVERY_GET_INFO;
                    }
                    else
                    {
                        // A missing reply to the short address query ends discovery.
                        findDaliCmdDetails(dali_cmd_number.DALI_CMD_TERMINATE, out cmd_addr, out cmd_code, out responseExpected);
                        WriteToDali(cmd_addr, cmd_code, responseExpected, false, out ret_data, out ret_stat);
                        discoveryState = discovery_state.DISCOVERY_STOP;
                    }

                    timerDiscovery.Interval = 30;
                    break;


                // Type and version are queried at dev_addr shifted into bits 1..6, as in the
                // rescan; a missing reply only skips the matching setter.
                case discovery_state.DISCOVERY_GET_INFO:
                    // Query device type
                    findDaliCmdDetails(dali_cmd_number.DALI_CMD_QUERY_DEVICE_TYPE, out cmd_addr, out cmd_code, out responseExpected);
                    cmd_addr |= (byte)(dev_addr << 1);
                    answered = WriteToDali(cmd_addr, cmd_code, responseExpected, false, out ret_data, out ret_stat);
                    if (answered == true)
                    {
                        setDaliDeviceListType(dev_addr, ret_data);
                    }
                    // Query version number
                    findDaliCmdDetails(dali_cmd_number.DALI_CMD_QUERY_VERSION_NUMBER, out cmd_addr, out cmd_code, out responseExpected);
                    cmd_addr |= (byte)(dev_addr << 1);
                    answered = WriteToDali(cmd_addr, cmd_code, responseExpected, false, out ret_data, out ret_stat);
                    if (answered == true)
                    {
                        setDaliDeviceListVersion(dev_addr, ret_data);
                    }
                    // Next address
                    discoverySearchAddrCurrent = 0x0;
                    discoverySearchAddrNew = 0xFFFFFF;
                    discoverySearchAddrUpper = 0x1000000;
                    discoverySearchAddrLower = 0x0;

                    discoveryState = discovery_state.DISCOVERY_SEARCH_ADDR;
                    timerDiscovery.Interval = 15;
                    break;

                // Sends terminate and sets IDLE, so the timer is not re-enabled below, and gives
                // back the controls. Clear is enabled only when the grid has rows, and level
                // polling resumes only if its check box is ticked.
                case discovery_state.DISCOVERY_STOP:
                    // Terminate
                    findDaliCmdDetails(dali_cmd_number.DALI_CMD_TERMINATE, out cmd_addr, out cmd_code, out responseExpected);
                    WriteToDali(cmd_addr, cmd_code, responseExpected, false, out ret_data, out ret_stat);

                    discoveryState = discovery_state.DISCOVERY_IDLE;
                    tabControl1.UseWaitCursor = false;
                    buttonDiscover.Enabled = true;
                    checkBoxNewInitialisation.Enabled = true;
                    if (dataGridView1.RowCount > 0)
                    {
                        buttonClear.Enabled = true;
                    }
                    groupBoxDaliMasterID.Enabled = true;
                    groupBoxDaliCommandsCmd.Enabled = true;
                    groupBoxARCcommand.Enabled = true;
                    if (checkBox_Enable_Query.Checked == true)
                    {
                        timer_query_level.Enabled = true;
                    }
                    break;
            }
            if (discoveryState != discovery_state.DISCOVERY_IDLE)
            {
                timerDiscovery.Enabled = true;
            }
        }

        /// <summary>
        /// Enables the address and value boxes from the flags of the daliCmd entry at the selected
        /// index, so the combo box's item order must match daliCmd.
        /// </summary>
        private void comboBoxDaliCmds_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = comboBoxDaliCmds.SelectedIndex;
            if (daliCmd[index].daliNeedsAddressing)
            {
                groupBoxDaliCommandsAddress.Enabled = true;
            }
            else
            {
                groupBoxDaliCommandsAddress.Enabled = false;
            }
            if (daliCmd[index].daliNeedsValue)
            {
                groupBoxDaliCommandDataValue.Enabled = true;
            }
            else
            {
                groupBoxDaliCommandDataValue.Enabled = false;
            }
        }

        /// <summary>
        /// Mirrors the bar's value into the decimal box, and as uppercase hex without padding into
        /// the hex box; each text change then runs the handlers below.
        /// </summary>
        private void hScrollBarDaliCommandsValue_Scroll(object sender, ScrollEventArgs e)
        {
            textBoxDaliCommandsValueDec.Text = hScrollBarDaliCommandsValue.Value.ToString();
            textBoxDaliCommandsValueHex.Text = hScrollBarDaliCommandsValue.Value.ToString("X");
        }

        /// <summary>
        /// Keeps the hex box and scroll bar in step with the typed decimal text; ScrollBar.Value
        /// throws if the parsed number falls outside the bar's Minimum..Maximum.
        /// </summary>
        private void textBoxDaliCommandsValueDec_TextChanged(object sender, EventArgs e)
        {
            textBoxDaliCommandsValueHex.Text = GetDecStringToInt(textBoxDaliCommandsValueDec.Text).ToString("X");
            hScrollBarDaliCommandsValue.Value = GetDecStringToInt(textBoxDaliCommandsValueDec.Text);
        }

        /// <summary>
        /// Works like the decimal handler but parses hex; setting the decimal text runs that
        /// handler too, so both boxes end up showing one value.
        /// </summary>
        private void textBoxDaliCommandsValueHex_TextChanged(object sender, EventArgs e)
        {
            textBoxDaliCommandsValueDec.Text = GetHexStringToByte(textBoxDaliCommandsValueHex.Text).ToString();          
            hScrollBarDaliCommandsValue.Value = GetHexStringToByte(textBoxDaliCommandsValueHex.Text);          
        }

        /// <summary>
        /// Shared by the three address mode radio buttons: broadcast needs neither number, group
        /// needs only the group, and short address needs only the address.
        /// </summary>
        private void radioButtonDaliAddress_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonDaliAddressBroadcast.Checked == true)
            {
                numericUpDownDaliCommandGroup.Enabled = false;
                numericUpDownDaliCommandAddress.Enabled = false;
            }
            else if (radioButtonDaliAddressGroup.Checked == true)
            {
                numericUpDownDaliCommandGroup.Enabled = true;
                numericUpDownDaliCommandAddress.Enabled = false;
            }
            else
            {
                numericUpDownDaliCommandGroup.Enabled = false;
                numericUpDownDaliCommandAddress.Enabled = true;
            }
        }

        /// <summary>
        /// Builds the two bytes from the selected daliCmd entry and the form inputs, shows them,
        /// sends them and reports the reply status. The response boxes are cleared first so an
        /// older reply does not stay visible.
        /// </summary>
        private void buttonDaliCommandsSend_Click(object sender, EventArgs e)
        {
            byte cmd_addr, cmd_code;
            byte ret_data,ret_stat;
            int index = comboBoxDaliCmds.SelectedIndex;

            textBoxDaliCommandsSendDec.Text = "";
            textBoxDaliCommandsSendHex.Text = "";
            textBoxDaliCommandsResponse.Text = "";
            textBoxDaliCommandsResponseDec.Text = "";
            textBoxDaliCommandsResponseHex.Text = "";

            if (daliCmd[index].daliNeedsAddressing)
            {
                if (radioButtonDaliAddressBroadcast.Checked == true)
                {
                    // Broadcast: bits 1..7 are set, and bit 0 is kept from the table.
                    cmd_addr = (byte)(daliCmd[index].daliCommandAddr | 0xFE);
                }
                else if (radioButtonDaliAddressGroup.Checked == true)
                {
                    // Group: the number is doubled into bits 1..4, plus bit 7; group 5 gives 0x0A
                    // | 0x80 = 0x8A before the table's bits are ORed in.
                    cmd_addr = (byte)(daliCmd[index].daliCommandAddr | (0x1E & (byte)(numericUpDownDaliCommandGroup.Value * 2)) | 0x80);
                }
                else
                {
                    // Short address: the number is doubled into bits 1..6 with bit 7 clear;
                    // address 63 gives 0x7E.
                    cmd_addr = (byte)(daliCmd[index].daliCommandAddr | (0x7E & (byte)(numericUpDownDaliCommandAddress.Value * 2)));
                }
            }
            else
            {
                cmd_addr = daliCmd[index].daliCommandAddr;
            }

            if (daliCmd[index].daliNeedsValue)
            {
                // The value from the decimal box is ORed into the table's code, so a code with a
                // value needs its value bits at zero. Example: code 0x00 and value 200 give 200.
                cmd_code = (byte)(daliCmd[index].daliCommandCode | (byte)GetDecStringToInt(textBoxDaliCommandsValueDec.Text));
            }
            else
            {
                cmd_code = daliCmd[index].daliCommandCode;
            }

            textBoxDaliCommandsSendDec.Text = cmd_addr.ToString() + " " + cmd_code.ToString();
            textBoxDaliCommandsSendHex.Text = cmd_addr.ToString("X2") + " " + cmd_code.ToString("X2");

            WriteToDali(cmd_addr, cmd_code, daliCmd[index].daliExpectedResponse, true, out ret_data, out ret_stat);
            if (daliCmd[index].daliExpectedResponse)
            {
                // Only status 2 carries data. Statuses 0, 1 and 3 show a message, and any other
                // value leaves the response boxes empty.
                switch (ret_stat)
                {
                    case 0:
                        textBoxDaliCommandsResponse.Text= "No Data Available";
                        break;
                    case 1:
                        textBoxDaliCommandsResponse.Text = "No Answer";
                        break;
                    case 2:
                        textBoxDaliCommandsResponse.Text = "OK";
                        textBoxDaliCommandsResponseDec.Text = ret_data.ToString();
                        textBoxDaliCommandsResponseHex.Text = ret_data.ToString("X2");
                        break;
                    case 3:
                        textBoxDaliCommandsResponse.Text = "Invalid Answer";
                        break;
                }
            }
            else
            {
                textBoxDaliCommandsResponse.Text = "No Answer Expected";
            }



        }

        /// <summary>
        /// Converts hue in degrees, and saturation and value in 0..1, to an opaque Color by the
        /// six-sector HSV method. Example: hue 90, saturation 1 and value 1 give sector 1, f 0.5, v
        /// 255, p 0 and q = Convert.ToInt32(127.5) = 128, so RGB (128, 255, 0).
        /// </summary>
        private Color ColorFromHSV(double hue, double saturation, double value)
        {
            // The % 6 folds hue 360 back into sector 0.
            int hi = Convert.ToInt32(Math.Floor(hue / 60)) % 6;
            double f = hue / 60 - Math.Floor(hue / 60);

            value = value * 255;
            int v = Convert.ToInt32(value);
            int p = Convert.ToInt32(value * (1 - saturation));
            int q = Convert.ToInt32(value * (1 - f * saturation));
            int t = Convert.ToInt32(value * (1 - (1 - f) * saturation));

            if (hi == 0)
                return Color.FromArgb(255, v, t, p);
            else if (hi == 1)
                return Color.FromArgb(255, q, v, p);
            else if (hi == 2)
                return Color.FromArgb(255, p, v, t);
            else if (hi == 3)
                return Color.FromArgb(255, p, q, v);
            else if (hi == 4)
                return Color.FromArgb(255, t, p, v);
            else
                return Color.FromArgb(255, v, p, q);
        }

        /// <summary>
        /// Recomputes the three channel address bytes from their number boxes and group check
        /// boxes. The number is doubled, so bit 0 stays clear in the stored bytes; daliQuery sets
        /// it only in the byte it sends.
        /// </summary>
        private void update_Address_ARC()
        {
            Address_ARC1 = (byte)(numericUpDown_Addr_ARC1.Value * 2);
            if (checkBox_group_ARC1.Checked == true)
            {
                // Group mode: bit 7 is set and the mask 0x9E keeps bits 1..4, so group 3 gives
                // 0x86; the box's limit drops to 15.
                Address_ARC1 |= 0x80;
                Address_ARC1 &= 0x9E;
                numericUpDown_Addr_ARC1.Maximum = 15;
            }
            else
            {
                // Short address mode: bit 7 is cleared and the limit is 63, so 63 gives 0x7E.
                Address_ARC1 &= 0x7F;
                numericUpDown_Addr_ARC1.Maximum = 63;
            }

            Address_ARC2 = (byte)(numericUpDown_Addr_ARC2.Value * 2);
            if (checkBox_group_ARC2.Checked == true)
            {
                Address_ARC2 |= 0x80;
                Address_ARC2 &= 0x9E;
                numericUpDown_Addr_ARC2.Maximum = 15;
            }
            else
            {
                Address_ARC2 &= 0x7F;
                numericUpDown_Addr_ARC2.Maximum = 63;
            }

            Address_ARC3 = (byte)(numericUpDown_Addr_ARC3.Value * 2);
            if (checkBox_group_ARC3.Checked == true)
            {
                Address_ARC3 |= 0x80;
                Address_ARC3 &= 0x9E;
                numericUpDown_Addr_ARC3.Maximum = 15;
            }
            else
            {
                Address_ARC3 &= 0x7F;
                numericUpDown_Addr_ARC3.Maximum = 63;
            }

        }

        /// <summary>
        /// Pushes the three levels into the inverted scroll bars (Value = Maximum - level, so the
        /// top means full level), the text boxes and the colour preview. ScrollBar.Value throws for
        /// a level the bar's range cannot hold.
        /// </summary>
        private void update_ARC_Levels()
        {
            vScrollBar_ARC1.Value = vScrollBar_ARC1.Maximum - Value_ARC1;
            vScrollBar_ARC2.Value = vScrollBar_ARC2.Maximum - Value_ARC2;
            vScrollBar_ARC3.Value = vScrollBar_ARC3.Maximum - Value_ARC3;

            textBoxValue_ARC1.Text = Value_ARC1.ToString();
            textBoxValue_ARC2.Text = Value_ARC2.ToString();
            textBoxValue_ARC3.Text = Value_ARC3.ToString();

            pictureBoxColor.BackColor = Color.FromArgb(255, Value_ARC1, Value_ARC2, Value_ARC3);
        }


        /// <summary>
        /// Broadcast slider: one write goes out with the broadcast address 0xFE, so the three
        /// channel levels and their displays are all set to the same value first.
        /// </summary>
        private void vScrollBar_ARC_BC_Scroll(object sender, ScrollEventArgs e)
        {
            Address_ARC_BC = 0xFE;
            Value_ARC_BC = (byte)(vScrollBar_ARC_BC.Maximum - vScrollBar_ARC_BC.Value);
            textBoxValue_ARC_BC.Text = Value_ARC_BC.ToString();
            Value_ARC1 = Value_ARC_BC;
            Value_ARC2 = Value_ARC_BC;
            Value_ARC3 = Value_ARC_BC;
            update_ARC_Levels();
            byte ret_data, ret_stat;
            WriteToDali(Address_ARC_BC, Value_ARC_BC, false, true, out ret_data, out ret_stat);
        }

        /// <summary>
        /// Reads the inverted bar, updates this channel's text and the preview, then refreshes the
        /// address bytes before the write so the current number box and group box are used. The
        /// second and third channel handlers do the same.
        /// </summary>
        private void vScrollBar_ARC1_Scroll(object sender, ScrollEventArgs e)
        {
            Value_ARC1 = (byte)(vScrollBar_ARC1.Maximum - vScrollBar_ARC1.Value);
            textBoxValue_ARC1.Text = Value_ARC1.ToString();
            pictureBoxColor.BackColor = Color.FromArgb(255, Value_ARC1, Value_ARC2, Value_ARC3);
            update_Address_ARC();
            byte ret_data, ret_stat;
            WriteToDali(Address_ARC1, Value_ARC1, false, true, out ret_data, out ret_stat);
        }

        private void vScrollBar_ARC2_Scroll(object sender, ScrollEventArgs e)
        {
            Value_ARC2 = (byte)(vScrollBar_ARC2.Maximum - vScrollBar_ARC2.Value);
            textBoxValue_ARC2.Text = Value_ARC2.ToString();
            pictureBoxColor.BackColor = Color.FromArgb(255, Value_ARC1, Value_ARC2, Value_ARC3);
            update_Address_ARC();
            byte ret_data, ret_stat;
            WriteToDali(Address_ARC2, Value_ARC2, false, true, out ret_data, out ret_stat);
        }

        private void vScrollBar_ARC3_Scroll(object sender, ScrollEventArgs e)
        {
            Value_ARC3 = (byte)(vScrollBar_ARC3.Maximum - vScrollBar_ARC3.Value);
            textBoxValue_ARC3.Text = Value_ARC3.ToString();
            pictureBoxColor.BackColor = Color.FromArgb(255, Value_ARC1, Value_ARC2, Value_ARC3);
            update_Address_ARC();
            byte ret_data, ret_stat;
            WriteToDali(Address_ARC3, Value_ARC3, false, true, out ret_data, out ret_stat);
        }


        /// <summary>
        /// Shared by the three number boxes; only the stored address bytes change, and nothing is
        /// sent.
        /// </summary>
        private void numericUpDown_Addr_ARC_ValueChanged(object sender, EventArgs e)
        {
            update_Address_ARC();
        }

        /// <summary>
        /// Shared by the three group check boxes; only the stored address bytes change, and nothing
        /// is sent.
        /// </summary>
        private void checkBox_group_ARC_CheckedChanged(object sender, EventArgs e)
        {
            update_Address_ARC();
        }

        /// <summary>
        /// Only shows the percentage. The demo timer reads the bar itself on each tick, so a change
        /// applies on the next step.
        /// </summary>
        private void vScrollBarDemoSat_Scroll(object sender, ScrollEventArgs e)
        {
            double saturation = 100 - vScrollBarDemoSat.Value;
            textBoxDemoSat.Text = saturation.ToString() + " %";

        }

        private void vScrollBarDemoVal_Scroll(object sender, ScrollEventArgs e)
        {
            double value = 100 - vScrollBarDemoVal.Value;
            textBoxDemoVal.Text = value.ToString() + " %";
        }

        /// <summary>
        /// Bar position maps inversely to the hue step in degrees: Value equal to Maximum gives 1,
        /// and each position above the bottom adds one.
        /// </summary>
        private void vScrollBarDemoStep_Scroll(object sender, ScrollEventArgs e)
        {
            int step = vScrollBarDemoStep.Maximum + 1 - vScrollBarDemoStep.Value;
            textBoxDemoStep.Text = step.ToString();
        }

        /// <summary>
        /// Toggles the demo. Start disables the controls that would also write levels or poll,
        /// including the query timer, resets hue to 0 and sends red at 254 with the other channels
        /// at 0, so all three start from known levels.
        /// </summary>
        private void buttonDemoColors_Click(object sender, EventArgs e)
        {
            byte ret_data, ret_stat;
            if (timerColorDemo.Enabled == false)
            {
                ColorDial.Enabled = false;
                buttonQueryOnce.Enabled = false;
                checkBox_Enable_Query.Enabled = false;
                timer_query_level.Enabled = false;
                groupBoxDaliMasterID.Enabled = false;
                buttonDiscover.Enabled = false;
                buttonDemoColors.Text = "Stop";
                Value_ARC1 = 254;
                Value_ARC2 = 0;
                Value_ARC3 = 0;
                update_Address_ARC(); hue360 = 0;
                update_ARC_Levels();
                WriteToDali(Address_ARC1, Value_ARC1, false, true, out ret_data, out ret_stat);
                WriteToDali(Address_ARC2, Value_ARC2, false, true, out ret_data, out ret_stat);
                WriteToDali(Address_ARC3, Value_ARC3, false, true, out ret_data, out ret_stat);
                // Clearing these makes the first tick send all three channels even if they did not
                // change.
                first_arc1_change = false;
                first_arc2_change = false;
                first_arc3_change = false;

                timerColorDemo.Enabled = true;
            }
            else
            {
                // Stop restores the controls; the query timer restarts only if its check box is
                // ticked.
                timerColorDemo.Enabled = false;
                ColorDial.Enabled = true;
                buttonQueryOnce.Enabled = true;
                checkBox_Enable_Query.Enabled = true;
                if (checkBox_Enable_Query.Checked == true)
                {
                    timer_query_level.Enabled = true;
                }
                groupBoxDaliMasterID.Enabled = true;
                buttonDiscover.Enabled = true;
                buttonDemoColors.Text = "Start";

            }


        }

        /// <summary>
        /// One demo step: the hue moves on by the step shown, and each channel is sent only when
        /// its level changed, except on the first tick after Start, which sends all three.
        /// </summary>
        private void timerColorDemo_Tick(object sender, EventArgs e)
        {
            byte ret_data, ret_stat;
            // Saturation, value and step are read from the bars as their boxes show them.
            int step = vScrollBarDemoStep.Maximum + 1 - vScrollBarDemoStep.Value;
            double saturation = (100 - vScrollBarDemoSat.Value) / 100.0;
            double value = (100 - vScrollBarDemoVal.Value) / 100.0;

            // The hue wraps at 360; hue 350 with step 20 becomes 10.
            hue360 = (hue360 + step) % 360;
            Color color = ColorFromHSV(hue360, saturation, value);

            // Capped at 0xFE as ColorDial caps them.
            byte level1 = (color.R < 0xFF) ? color.R : (byte)0xFE;
            byte level2 = (color.G < 0xFF) ? color.G : (byte)0xFE;
            byte level3 = (color.B < 0xFF) ? color.B : (byte)0xFE;

            // Change is judged against the previous levels before they are overwritten, so an
            // unchanged channel costs no bus write.
            arc1_changed = (level1 != Value_ARC1);
            arc2_changed = (level2 != Value_ARC2);
            arc3_changed = (level3 != Value_ARC3);
            Value_ARC1 = level1;
            Value_ARC2 = level2;
            Value_ARC3 = level3;

            if (arc1_changed || !first_arc1_change)
            {
                WriteToDali(Address_ARC1, Value_ARC1, false, true, out ret_data, out ret_stat);
                first_arc1_change = true;
            }
            if (arc2_changed || !first_arc2_change)
            {
                WriteToDali(Address_ARC2, Value_ARC2, false, true, out ret_data, out ret_stat);
                first_arc2_change = true;
            }
            if (arc3_changed || !first_arc3_change)
            {
                WriteToDali(Address_ARC3, Value_ARC3, false, true, out ret_data, out ret_stat);
                first_arc3_change = true;
            }
            // The display is updated after the writes, from the new levels.
            update_ARC_Levels();
        }

        /// <summary>
        /// Opens the colour dialog seeded with the current levels, and Cancel changes nothing. On
        /// OK each component of 255 is lowered to 254, the address bytes are refreshed and the
        /// three channels are written in order.
        /// </summary>
        private void ColorDial_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = Color.FromArgb(255, Value_ARC1, Value_ARC2, Value_ARC3);
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                update_Address_ARC();
                Value_ARC1 = (colorDialog1.Color.R < 0xFF) ? colorDialog1.Color.R : (byte)0xFE;
                Value_ARC2 = (colorDialog1.Color.G < 0xFF) ? colorDialog1.Color.G : (byte)0xFE;
                Value_ARC3 = (colorDialog1.Color.B < 0xFF) ? colorDialog1.Color.B : (byte)0xFE;
                update_ARC_Levels();
                byte ret_data, ret_stat;
                WriteToDali(Address_ARC1, Value_ARC1, false, true, out ret_data, out ret_stat);
                WriteToDali(Address_ARC2, Value_ARC2, false, true, out ret_data, out ret_stat);
                WriteToDali(Address_ARC3, Value_ARC3, false, true, out ret_data, out ret_stat);
            }
        }


        /// <summary>
        /// Reads back each channel. The stored address byte with bit 0 set is sent with 0xA0,
        /// expecting a reply, and only status 2 replaces that level, while other statuses keep the
        /// old one. The display is refreshed once at the end.
        /// </summary>
        private void daliQuery()
        {
            update_Address_ARC();
            byte ret_data, ret_stat;
            WriteToDali((byte)(Address_ARC1 | 0x01), 0xA0, true, true, out ret_data, out ret_stat);
            if (ret_stat == 2)
            {
                Value_ARC1 = ret_data;
            }
            WriteToDali((byte)(Address_ARC2 | 0x01), 0xA0, true, true, out ret_data, out ret_stat);
            if (ret_stat == 2)
            {
                Value_ARC2 = ret_data;
            }
            WriteToDali((byte)(Address_ARC3 | 0x01), 0xA0, true, true, out ret_data, out ret_stat);
            if (ret_stat == 2)
            {
                Value_ARC3 = ret_data;
            }
            update_ARC_Levels();
        }


        private void buttonQueryOnce_Click(object sender, EventArgs e)
        {
            daliQuery();
        }

        /// <summary>
        /// Ticking starts polling and unticking stops it; discovery's STOP step and the demo also
        /// switch this timer.
        /// </summary>
        private void checkBox_Enable_Query_CheckedChanged(object sender, EventArgs e)
        {
            timer_query_level.Enabled = checkBox_Enable_Query.Checked;
        }

        /// <summary>
        /// Each tick polls all three channels through daliQuery.
        /// </summary>
        private void timer_query_level_Tick(object sender, EventArgs e)
        {
            daliQuery();
        }
    }
}
