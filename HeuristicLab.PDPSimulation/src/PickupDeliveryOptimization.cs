using HeuristicLab.Common;
using HeuristicLab.Core;
using HeuristicLab.Persistence.Default.CompositeSerializers.Storable;

namespace HeuristicLab.PDPSimulation {
  /// <summary>
  /// The optimization that a simulation calls whenever its orders change.
  /// </summary>
  [StorableClass]
  public abstract class PickupDeliveryOptimization : ParameterizedNamedItem {
    /// <summary>
    /// What changed since the last call.
    /// </summary>
    public class ChangeInformation {
    }

    [Storable]
    protected PickupDeliverySimulation simulation;

    protected PickupDeliveryOptimization() : base() { }
    [StorableConstructor]
    protected PickupDeliveryOptimization(bool deserializing) : base(deserializing) { }
    protected PickupDeliveryOptimization(PickupDeliveryOptimization original, Cloner cloner) : base(original, cloner) {
      simulation = cloner.Clone(original.simulation);
    }

    /// <summary>
    /// Called by the simulation: optimizes the instance at the simulation's current time.
    /// </summary>
    public bool Optimize(PickupDeliverySimulation simulation, DynamicPDProblemInstance instance, ChangeInformation changeInformation) {
      this.simulation = simulation;
      return PerformOptimization(instance, changeInformation);
    }

    protected abstract bool PerformOptimization(DynamicPDProblemInstance instance, ChangeInformation changeInformation);
  }
}
