using System;
using System.Collections.Generic;
using System.Data;

namespace GenericHid
{
    /// <summary>
    /// Looks up devices, their events and their actions in the catalogue DataSet; a lookup that
    /// finds nothing gives -1 or an empty list.
    /// </summary>
    class EventActionParser
    {
        private DataSet DevicesSet;

        public EventActionParser(DataSet devicesSet)
        {
            DevicesSet = devicesSet;
        }

        public int getDeviceIDbyAddr(decimal addr)
        {
            foreach (DataRow row in Rows("device"))
            {
                if (!(row["Addr"] is DBNull) && Convert.ToDecimal(row["Addr"]) == addr)
                {
                    return (int)row["device_Id"];
                }
            }
            return -1;
        }

        public int getEventIDbyDeviceID(int deviceID)
        {
            return getIDbyDeviceID("events", deviceID);
        }

        public int getActionIDbyDeviceID(int deviceID)
        {
            return getIDbyDeviceID("actions", deviceID);
        }

        public List<EventsEntry> getEventsListByEvents_Id(int eventsID)
        {
            return getListByID("event", "events_Id", eventsID);
        }

        public List<EventsEntry> getActionsListByActions_Id(int actionsID)
        {
            return getListByID("action", "actions_Id", actionsID);
        }

        /// <summary>
        /// The group and broadcast actions belong to the catalogue entry with address 255.
        /// </summary>
        public List<EventsEntry> getActionsListByBroadcast()
        {
            return getActionsListByActions_Id(getActionIDbyDeviceID(getDeviceIDbyAddr(255)));
        }

        private int getIDbyDeviceID(string tableName, int deviceID)
        {
            foreach (DataRow row in Rows(tableName))
            {
                if (row["device_Id"].Equals(deviceID))
                {
                    return (int)row[tableName + "_Id"];
                }
            }
            return -1;
        }

        /// <summary>
        /// Each entry holds the row number in the whole table, not in the filtered list.
        /// </summary>
        private List<EventsEntry> getListByID(string tableName, string idColumn, int id)
        {
            List<EventsEntry> list = new List<EventsEntry>();
            DataRowCollection rows = Rows(tableName);
            for (int i = 0; i < rows.Count; i++)
            {
                if (rows[i][idColumn].Equals(id))
                {
                    list.Add(new EventsEntry(i, (string)rows[i]["Name"]));
                }
            }
            return list;
        }

        private DataRowCollection Rows(string tableName)
        {
            DataTable table = DevicesSet.Tables[tableName];
            return (table != null) ? table.Rows : new DataTable().Rows;
        }
    }
}
