/*
 * Holds the simulation clock and a ResultCollection into which an optimization writes its outputs.
 * A deep copy keeps the time and clones the results through the cloner.
 */
using HeuristicLab.Common;
using HeuristicLab.Core;
using HeuristicLab.Optimization;
using HeuristicLab.Persistence.Default.CompositeSerializers.Storable;

namespace HeuristicLab.PDPSimulation {
  /// <summary>
  /// The simulation's current time and the results that the optimization writes.
  /// </summary>
  [StorableClass]
  public class PickupDeliverySimulation : Item {
    [Storable]
    public double Time { get; set; }
    [Storable]
    private ResultCollection results;
    public ResultCollection Results => results;

    public PickupDeliverySimulation() : base() {
      // Only this constructor creates the collection. The deserializing constructor leaves it to
      // be restored from storage, and callers add to the one instance exposed by Results.
      results = new ResultCollection();
    }
    [StorableConstructor]
    protected PickupDeliverySimulation(bool deserializing) : base(deserializing) { }
    protected PickupDeliverySimulation(PickupDeliverySimulation original, Cloner cloner) : base(original, cloner) {
      Time = original.Time;
      results = cloner.Clone(original.results);
    }
    public override IDeepCloneable Clone(Cloner cloner) {
      return new PickupDeliverySimulation(this, cloner);
    }
  }
}
