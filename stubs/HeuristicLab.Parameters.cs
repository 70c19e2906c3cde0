// Stand-in for the host's HeuristicLab.Parameters: a named parameter that holds one item. The
// host itself is not rebuilt.
using HeuristicLab.Common;
using HeuristicLab.Core;

namespace HeuristicLab.Parameters {
  public class ValueParameter<T> : NamedItem, IValueParameter<T> where T : class, IItem {
    public T Value { get; set; }
    public ValueParameter(string name, string description, T value) : base(name, description) {
      Value = value;
    }
    protected ValueParameter(ValueParameter<T> original, Cloner cloner) : base(original, cloner) {
      Value = cloner.Clone(original.Value);
    }
    public override IDeepCloneable Clone(Cloner cloner) {
      return new ValueParameter<T>(this, cloner);
    }
  }
}
