// Stand-in for the host's HeuristicLab.Data: the value items that the plug-in uses. The host
// itself is not rebuilt.
using System.Collections;
using System.Collections.Generic;
using HeuristicLab.Common;
using HeuristicLab.Core;

namespace HeuristicLab.Data {
  public abstract class ValueItem<T> : Item {
    /// <summary>
    /// Setting Value raises no event here, unlike HeuristicLab's value items, which fire
    /// ValueChanged.
    /// </summary>
    public T Value { get; set; }
    protected ValueItem(T value) {
      Value = value;
    }
    protected ValueItem(ValueItem<T> original, Cloner cloner) : base(original, cloner) {
      Value = original.Value;
    }
  }

  public class IntValue : ValueItem<int> {
    public IntValue(int value) : base(value) { }
    protected IntValue(IntValue original, Cloner cloner) : base(original, cloner) { }
    public override IDeepCloneable Clone(Cloner cloner) {
      return new IntValue(this, cloner);
    }
  }

  public class StringValue : ValueItem<string> {
    public StringValue(string value) : base(value) { }
    protected StringValue(StringValue original, Cloner cloner) : base(original, cloner) { }
    public override IDeepCloneable Clone(Cloner cloner) {
      return new StringValue(this, cloner);
    }
  }

  public class DoubleValue : ValueItem<double> {
    public DoubleValue(double value) : base(value) { }
    protected DoubleValue(DoubleValue original, Cloner cloner) : base(original, cloner) { }
    public override IDeepCloneable Clone(Cloner cloner) {
      return new DoubleValue(this, cloner);
    }
  }

  public class DoubleArray : Item, IEnumerable<double> {
    private readonly double[] values;
    public DoubleArray(double[] values) {
      this.values = values;
    }
    protected DoubleArray(DoubleArray original, Cloner cloner) : base(original, cloner) {
      values = (double[])original.values.Clone();
    }
    public override IDeepCloneable Clone(Cloner cloner) {
      return new DoubleArray(this, cloner);
    }
    public int Length => values.Length;
    /// <summary>
    /// The indexer is read-only in this stub, unlike HeuristicLab's DoubleArray, whose elements can
    /// be set.
    /// </summary>
    public double this[int index] => values[index];
    public IEnumerator<double> GetEnumerator() {
      return ((IEnumerable<double>)values).GetEnumerator();
    }
    IEnumerator IEnumerable.GetEnumerator() {
      return GetEnumerator();
    }
  }
}
