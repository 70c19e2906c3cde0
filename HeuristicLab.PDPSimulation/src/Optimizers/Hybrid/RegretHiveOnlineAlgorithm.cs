using System.Collections.Generic;
using System.Linq;
using HeuristicLab.PDPSimulation.DomainModel;
using HeuristicLab.Problems.VehicleRouting.Encodings.Potvin;

namespace HeuristicLab.PDPSimulation.Optimizers.Hybrid {
  public class RegretHiveOnlineAlgorithm {
    /// <summary>
    /// The part of a plan that is executed now: on each tour the stops before the first stop of a
    /// sample not yet revealed, of those whose order is ready before the next sample's. Returns the
    /// quality of that part.
    /// </summary>
    public static double PerformImmediateActions(PotvinEncoding solution, DynPDPProblemInstance instance, DynPDPProblemInstance evaluationInstance, List<Sample> revealed, Sample next) {
      var hidden = new HashSet<Order>(instance.Samples.Except(revealed).Select(s => s.Order));
      var immediate = new PotvinEncoding();
      foreach (List<int> tour in solution.Tours) {
        immediate.Tours.Add(tour.TakeWhile(stop => !hidden.Contains(instance.GetOrder(stop)))
          .Where(stop => next == null || instance.GetOrder(stop).PickupReadyTime < next.Order.PickupReadyTime).ToList());
      }
      return evaluationInstance.Evaluate(immediate);
    }
  }
}
