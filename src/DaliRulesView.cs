/*
 * Binds a DataGridView to the Rules table of a given DataSet, so grid edits go straight into that
 * table.
 */
using System.Windows.Forms;
using System.Data;

namespace GenericHid
{
    public class DaliRulesView
    {
        private DataGridView RulesView;
        public DaliRulesView(DataGridView rulesView)
        {
            RulesView = rulesView;
        }

        public void UpdateWithDataSet(DataSet set)
        {
            RulesView.DataSource = set.Tables["Rules"];
        }
    }
}
