// Stand-in for the host's vehicle routing problem and its solutions. The host itself is not
// rebuilt.
using HeuristicLab.Common;
using HeuristicLab.Core;
using HeuristicLab.Data;
using HeuristicLab.Optimization;
using HeuristicLab.Problems.VehicleRouting.Interfaces;

namespace HeuristicLab.Problems.VehicleRouting {
  public class VehicleRoutingProblem : Item, IProblem {
    public IVRPProblemInstance ProblemInstance { get; set; }
    public VehicleRoutingProblem() { }
    protected VehicleRoutingProblem(VehicleRoutingProblem original, Cloner cloner) : base(original, cloner) {
      ProblemInstance = cloner.Clone(original.ProblemInstance);
    }
    public override IDeepCloneable Clone(Cloner cloner) {
      return new VehicleRoutingProblem(this, cloner);
    }
  }

  public class VRPSolution : Item {
    public IVRPEncoding Solution { get; private set; }
    public DoubleValue Quality { get; private set; }
    public VRPSolution(IVRPEncoding solution, DoubleValue quality) {
      Solution = solution;
      Quality = quality;
    }
    protected VRPSolution(VRPSolution original, Cloner cloner) : base(original, cloner) {
      Solution = cloner.Clone(original.Solution);
      Quality = cloner.Clone(original.Quality);
    }
    public override IDeepCloneable Clone(Cloner cloner) {
      return new VRPSolution(this, cloner);
    }
  }
}
