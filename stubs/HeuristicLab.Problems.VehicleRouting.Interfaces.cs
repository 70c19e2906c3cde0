// Stand-in for the host's vehicle routing interfaces. The host itself is not rebuilt.
using HeuristicLab.Core;

namespace HeuristicLab.Problems.VehicleRouting.Interfaces {
  public interface IVRPEncoding : IItem {
  }

  public interface IVRPProblemInstance : IItem {
    /// <summary>The quality of a solution: lower is better.</summary>
    double Evaluate(IVRPEncoding solution);
  }
}
