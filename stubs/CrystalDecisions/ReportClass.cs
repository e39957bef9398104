// Stand-in for Crystal Reports' report engine (CrystalDecisions.CrystalReports.Engine.ReportClass):
// a report only keeps its data and parameter values for the stand-in viewer to show.
using System.Collections.Generic;
using System.Data;

namespace CrystalDecisions.CrystalReports.Engine
{
    /// <summary>
    /// The base of a designed report.
    /// </summary>
    public class ReportClass
    {
        /// <summary>
        /// Gets the name of the report.
        /// </summary>
        public virtual string ResourceName
        {
            get { return GetType().Name; }
        }

        /// <summary>
        /// Gets the data set given with <see cref="SetDataSource"/>.
        /// </summary>
        public DataSet DataSource { get; private set; }

        /// <summary>
        /// Gets the parameter values, in the order they were set.
        /// </summary>
        public List<KeyValuePair<string, object>> ParameterValues { get; } = new List<KeyValuePair<string, object>>();

        public void SetDataSource(DataSet dataSet)
        {
            DataSource = dataSet;
        }

        public void SetParameterValue(string name, object val)
        {
            ParameterValues.Add(new KeyValuePair<string, object>(name, val));
        }
    }
}
