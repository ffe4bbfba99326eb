/*
 * Binds three grids to the "device", "action" and "event" tables of a DataSet and filters the
 * action and event grids by a device number. UpdateWithDataSet must run first, because
 * SetViewToDevice reads each grid's DataSource back as a DataTable.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace GenericHid
{
    class DaliDevicesView
    {
        DataGridView devices;
        DataGridView actions;
        DataGridView events;

        public DaliDevicesView(DataGridView DeviceView, DataGridView ActionsView, DataGridView EventsView)
        {
            devices = DeviceView;
            actions = ActionsView;
            events = EventsView;
        }

        public void UpdateWithDataSet(DataSet set)
        {
            devices.DataSource = set.Tables["device"];
            actions.DataSource = set.Tables["action"];
            events.DataSource = set.Tables["event"];
        }

        /// <summary>
        /// Gives the device grid's current row index; if reading it throws, as when no cell is
        /// current, the caller gets -1 instead.
        /// </summary>
        public int GetSelectedDeviceRowID()
        {
            try
            {
                return devices.CurrentCell.RowIndex;
            }
            catch
            {
                return (-1);
            }
        }

        public void SetViewToDevice(int deviceNo)
        {
            DataTable tempActions = (DataTable)this.actions.DataSource;
            DataTable tempEvents = (DataTable)this.events.DataSource;
            // A grid with no bound source yields null here and is left unfiltered.
            if (tempActions != null)
            {
                // For deviceNo 3 the filter reads "actions_Id = 3", so only rows with that key
                // stay visible.
                tempActions.DefaultView.RowFilter = String.Format("actions_Id = {0}", deviceNo.ToString());
            }
            if (tempEvents != null)
            {
                tempEvents.DefaultView.RowFilter = String.Format("events_Id = {0}", deviceNo.ToString());
            }
        }

        private void setToDefaultView()
        {
        }
    }

    /// <summary>
    /// Has no state, only a parameterless constructor.
    /// </summary>
    class ActionEntry
    {
        public ActionEntry()
        {
        }
    }
}
