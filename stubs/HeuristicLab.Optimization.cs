// Stand-in for the host's HeuristicLab.Optimization: algorithms, problems and their results. The
// host itself is not rebuilt.
using HeuristicLab.Common;
using HeuristicLab.Core;

namespace HeuristicLab.Optimization {
  public interface IProblem : IItem {
  }

  public interface IAlgorithm : IItem {
    IProblem Problem { get; }
    ResultCollection Results { get; }
    void Start();
    void Stop();
  }

  public class ResultCollection : NamedItemCollection<Result> {
  }

  public class Result : NamedItem {
    public IItem Value { get; set; }
    public Result(string name, IItem value) : base(name, null) {
      Value = value;
    }
    protected Result(Result original, Cloner cloner) : base(original, cloner) {
      Value = cloner.Clone(original.Value);
    }
    public override IDeepCloneable Clone(Cloner cloner) {
      return new Result(this, cloner);
    }
  }
}
