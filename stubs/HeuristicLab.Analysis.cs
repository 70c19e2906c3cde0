// Stand-in for the host's HeuristicLab.Analysis: data tables of named rows, without the charts
// that show them. The host itself is not rebuilt.
using System.Collections.Generic;
using HeuristicLab.Common;
using HeuristicLab.Core;

namespace HeuristicLab.Analysis {
  public class DataTable : NamedItem {
    public NamedItemCollection<DataRow> Rows { get; private set; } = new NamedItemCollection<DataRow>();
    public DataTable(string name) : base(name, null) { }
    protected DataTable(DataTable original, Cloner cloner) : base(original, cloner) {
      Rows = cloner.Clone(original.Rows);
    }
    public override IDeepCloneable Clone(Cloner cloner) {
      return new DataTable(this, cloner);
    }
  }

  public class DataRow : NamedItem {
    public List<double> Values { get; private set; } = new List<double>();
    public DataRowVisualProperties VisualProperties { get; private set; } = new DataRowVisualProperties();
    public DataRow(string name) : base(name, null) { }
    protected DataRow(DataRow original, Cloner cloner) : base(original, cloner) {
      Values.AddRange(original.Values);
      VisualProperties.ChartType = original.VisualProperties.ChartType;
    }
    public override IDeepCloneable Clone(Cloner cloner) {
      return new DataRow(this, cloner);
    }
  }

  public class DataRowVisualProperties {
    /// <summary>
    /// This stub has only Line and Columns, unlike HeuristicLab, whose DataRowChartType also has
    /// Points, Bars, Histogram and StepLine.
    /// </summary>
    public enum DataRowChartType { Line, Columns }
    public DataRowChartType ChartType { get; set; }
  }

  public class DataTableHistory : ItemCollection<DataTable> {
  }
}
