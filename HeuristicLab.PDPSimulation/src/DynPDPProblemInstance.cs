/*
 * Builds and scores one static pickup and delivery instance: the known orders followed by the
 * orders of the samples, with penalty weights copied from the scenario. Evaluate turns the stop
 * numbers of a Potvin encoding into orders through GetOrder and drives each tour to add up
 * distance, tardiness, overload and deliveries made before their pickup. ShallowClone gives a copy
 * whose penalties can be changed on their own. DynamicPDProblemInstance keeps such instances by
 * integer key, set through SetStaticInstance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HeuristicLab.Common;
using HeuristicLab.Core;
using HeuristicLab.Data;
using HeuristicLab.Persistence.Default.CompositeSerializers.Storable;
using HeuristicLab.PDPSimulation.DomainModel;
using HeuristicLab.Problems.VehicleRouting.Encodings.Potvin;
using HeuristicLab.Problems.VehicleRouting.Interfaces;

namespace HeuristicLab.PDPSimulation {
  /// <summary>
  /// A static pickup and delivery instance at the simulation's time: the known orders, then the
  /// orders of the samples. Order i has pickup stop i+1 and delivery stop i+1+Orders.Count.
  /// </summary>
  [StorableClass]
  public class DynPDPProblemInstance : Item, IVRPProblemInstance {
    [Storable]
    public PickupDeliveryScenario Scenario { get; private set; }
    [Storable]
    public PickupDeliverySimulation Simulation { get; set; }
    [Storable]
    public DoubleValue OverloadPenalty { get; private set; }
    [Storable]
    public DoubleValue TardinessPenalty { get; private set; }
    [Storable]
    public DoubleValue PickupViolationPenalty { get; private set; }
    [Storable]
    public List<Order> Orders { get; private set; }
    [Storable]
    public List<Sample> Samples { get; private set; }

    /// <summary>
    /// The penalties are new DoubleValue objects, so later changes to the scenario's parameter
    /// values do not reach this instance. The samples list is kept as passed in.
    /// </summary>
    public DynPDPProblemInstance(PickupDeliveryScenario scenario, PickupDeliverySimulation simulation, IEnumerable<Order> knownOrders, List<Sample> samples) : base() {
      Scenario = scenario;
      Simulation = simulation;
      OverloadPenalty = new DoubleValue(scenario.OverloadPenaltyParameter.Value.Value);
      TardinessPenalty = new DoubleValue(scenario.TardinessPenaltyParameter.Value.Value);
      PickupViolationPenalty = new DoubleValue(scenario.PickupViolationPenaltyParameter.Value.Value);
      // Known orders come first, so the order of sample j sits at index knownOrders count plus j.
      // Stop numbers depend on this order.
      Orders = knownOrders.Concat(samples.Select(s => s.Order)).ToList();
      Samples = samples;
    }
    [StorableConstructor]
    protected DynPDPProblemInstance(bool deserializing) : base(deserializing) { }
    /// <summary>
    /// Each list is rebuilt with cloned elements, so the clone shares no list with the original.
    /// </summary>
    protected DynPDPProblemInstance(DynPDPProblemInstance original, Cloner cloner) : base(original, cloner) {
      Scenario = cloner.Clone(original.Scenario);
      Simulation = cloner.Clone(original.Simulation);
      OverloadPenalty = cloner.Clone(original.OverloadPenalty);
      TardinessPenalty = cloner.Clone(original.TardinessPenalty);
      PickupViolationPenalty = cloner.Clone(original.PickupViolationPenalty);
      Orders = original.Orders.Select(o => cloner.Clone(o)).ToList();
      Samples = original.Samples.Select(s => cloner.Clone(s)).ToList();
    }
    public override IDeepCloneable Clone(Cloner cloner) {
      return new DynPDPProblemInstance(this, cloner);
    }

    /// <summary>
    /// Shares the orders, samples, scenario and simulation; only the penalty values are its own.
    /// </summary>
    public DynPDPProblemInstance ShallowClone() {
      var clone = (DynPDPProblemInstance)MemberwiseClone();
      // DoubleValue is a mutable reference, so without these copies changing a penalty on the
      // clone would also change it on the original.
      clone.OverloadPenalty = new DoubleValue(OverloadPenalty.Value);
      clone.TardinessPenalty = new DoubleValue(TardinessPenalty.Value);
      clone.PickupViolationPenalty = new DoubleValue(PickupViolationPenalty.Value);
      return clone;
    }

    public Order GetOrder(int stop) {
      // Stops 1 to Count map to index stop-1, and the delivery stops after them wrap around. With
      // 3 orders, stop 2 and stop 5 both give index 1. Stop 0 gives -1 % 3 = -1 and fails, so
      // stops must lie in 1..2*Count.
      return Orders[(stop - 1) % Orders.Count];
    }

    /// <summary>
    /// Tour t is driven by vehicle t from the origin at the simulation's time, waiting for ready
    /// times and adding service times, and back to the origin. The quality is the distance plus
    /// the penalties times the overload, the tardiness and the deliveries not preceded by their
    /// pickup on the tour.
    /// </summary>
    public double Evaluate(IVRPEncoding solution) {
      var tours = ((PotvinEncoding)solution).Tours;
      DoubleArray dueTimes = Scenario.VehicleDueTimesParameter.Value;
      DoubleArray capacities = Scenario.VehicleCapacitiesParameter.Value;
      double distance = 0, overload = 0, tardiness = 0, violations = 0;
      for (int t = 0; t < tours.Count; t++) {
        // Every tour starts at (0, 0) with no load. The pickedUp set is per tour, so a pickup on
        // another tour does not count.
        double x = 0, y = 0, time = Simulation.Time, load = 0;
        var pickedUp = new HashSet<Order>();
        foreach (int stop in tours[t]) {
          Order order = GetOrder(stop);
          bool pickup = stop <= Orders.Count;
          double nextX = pickup ? order.PickupXCoord : order.DeliveryXCoord;
          double nextY = pickup ? order.PickupYCoord : order.DeliveryYCoord;
          double leg = Math.Sqrt((nextX - x) * (nextX - x) + (nextY - y) * (nextY - y));
          distance += leg;
          x = nextX;
          y = nextY;
          // An early arrival waits for the ready time. For example, time 10 and leg 5 with ready
          // time 20 gives 20. Tardiness is measured at the start of service, before the service
          // time is added.
          time = Math.Max(time + leg, pickup ? order.PickupReadyTime : order.DeliveryReadyTime);
          tardiness += Math.Max(0, time - (pickup ? order.PickupDueTime : order.DeliveryDueTime));
          time += pickup ? order.PickupServiceTime : order.DeliveryServiceTime;
          if (pickup) {
            pickedUp.Add(order);
            load += order.Demand;
            // Overload is added at every pickup, so excess that lasts is counted again. With
            // capacity 10 and loads of 12 then 15, it adds 2 + 5 = 7.
            overload += Math.Max(0, load - capacities[t]);
          } else {
            // The load still drops on a violation, so it can go below zero.
            if (!pickedUp.Contains(order)) violations++;
            load -= order.Demand;
          }
        }
        double home = Math.Sqrt(x * x + y * y);
        distance += home;
        // The return leg goes to the origin. An empty tour adds no distance but is late when
        // Simulation.Time exceeds its due time. dueTimes and capacities are indexed by tour, so
        // they need at least tours.Count entries.
        tardiness += Math.Max(0, time + home - dueTimes[t]);
      }
      return distance + OverloadPenalty.Value * overload + TardinessPenalty.Value * tardiness + PickupViolationPenalty.Value * violations;
    }
  }

  /// <summary>
  /// The static instances of a dynamic problem, by 1-based key.
  /// </summary>
  [StorableClass]
  public class DynamicPDProblemInstance : Item {
    [Storable]
    private Dictionary<int, DynPDPProblemInstance> staticInstances;
    /// <summary>
    /// A read-only view, so entries change only through SetStaticInstance.
    /// </summary>
    public IReadOnlyDictionary<int, DynPDPProblemInstance> StaticInstances => staticInstances;

    public DynamicPDProblemInstance() : base() {
      staticInstances = new Dictionary<int, DynPDPProblemInstance>();
    }
    [StorableConstructor]
    protected DynamicPDProblemInstance(bool deserializing) : base(deserializing) { }
    protected DynamicPDProblemInstance(DynamicPDProblemInstance original, Cloner cloner) : base(original, cloner) {
      // Keys are copied and each instance is deep-cloned.
      staticInstances = original.staticInstances.ToDictionary(i => i.Key, i => cloner.Clone(i.Value));
    }
    public override IDeepCloneable Clone(Cloner cloner) {
      return new DynamicPDProblemInstance(this, cloner);
    }

    public void SetStaticInstance(int key, DynPDPProblemInstance instance) {
      // Assigning through the indexer replaces an instance already stored under the same key
      // instead of throwing.
      staticInstances[key] = instance;
    }
  }
}
