/*
 * Holds one DataSet that UpdateFromXML fills from an XML file and GetDataSet hands back by
 * reference, so callers see later loads.
 */
using System.Data;
using System.Windows.Forms;

namespace GenericHid
{
    class DaliDeviceData
    {
        DataSet set;

        public DaliDeviceData()
        {
            set = new DataSet();
        }

        public void UpdateFromXML(string path)
        {
            set.ReadXml(path);
        }

        public DataSet GetDataSet()
        {
            return set;
        }
    }
}
