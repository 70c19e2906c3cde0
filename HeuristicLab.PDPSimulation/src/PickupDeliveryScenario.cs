/*
 * Describes a pickup-and-delivery scenario as named parameters plus an OrderGenerator, and each
 * part is deep-cloned through a shared Cloner. The constructor registers every parameter up front,
 * and the typed accessors below read them back by name. Vehicles start as two empty arrays and
 * each penalty starts at 100. OrderGenerator owns its own list of orders and can report the
 * largest x and y coordinate that the orders reach.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HeuristicLab.Common;
using HeuristicLab.Core;
using HeuristicLab.Data;
using HeuristicLab.Parameters;
using HeuristicLab.Persistence.Default.CompositeSerializers.Storable;
using HeuristicLab.PDPSimulation.DomainModel;

namespace HeuristicLab.PDPSimulation {
  /// <summary>
  /// The vehicles, one entry each in VehicleDueTimes and VehicleCapacities, the penalties that a plan
  /// pays, and the orders of the scenario.
  /// </summary>
  [StorableClass]
  [Item("PickupDeliveryScenario", "A pickup and delivery scenario.")]
  public class PickupDeliveryScenario : ParameterizedNamedItem {
    /// <summary>
    /// Each accessor looks up its parameter by name and casts it, so the name and the value type
    /// must match what the constructor registered.
    /// </summary>
    public IValueParameter<DoubleArray> VehicleDueTimesParameter => (IValueParameter<DoubleArray>)Parameters["VehicleDueTimes"];
    public IValueParameter<DoubleArray> VehicleCapacitiesParameter => (IValueParameter<DoubleArray>)Parameters["VehicleCapacities"];
    public IValueParameter<DoubleValue> OverloadPenaltyParameter => (IValueParameter<DoubleValue>)Parameters["OverloadPenalty"];
    public IValueParameter<DoubleValue> TardinessPenaltyParameter => (IValueParameter<DoubleValue>)Parameters["TardinessPenalty"];
    public IValueParameter<DoubleValue> PickupViolationPenaltyParameter => (IValueParameter<DoubleValue>)Parameters["PickupViolationPenalty"];

    [Storable]
    public OrderGenerator OrderGenerator { get; set; }

    public PickupDeliveryScenario() : base() {
      // The arrays start empty, so a new scenario has no vehicles until a caller replaces them.
      // Program takes the vehicle count from the VehicleDueTimes length alone.
      Parameters.Add(new ValueParameter<DoubleArray>("VehicleDueTimes", "The due time of each vehicle.", new DoubleArray(new double[0])));
      Parameters.Add(new ValueParameter<DoubleArray>("VehicleCapacities", "The capacity of each vehicle.", new DoubleArray(new double[0])));
      Parameters.Add(new ValueParameter<DoubleValue>("OverloadPenalty", "The penalty per unit of overload.", new DoubleValue(100)));
      Parameters.Add(new ValueParameter<DoubleValue>("TardinessPenalty", "The penalty per unit of tardiness.", new DoubleValue(100)));
      Parameters.Add(new ValueParameter<DoubleValue>("PickupViolationPenalty", "The penalty per delivery before its pickup.", new DoubleValue(100)));
    }
    [StorableConstructor]
    protected PickupDeliveryScenario(bool deserializing) : base(deserializing) { }
    /// <summary>
    /// Only OrderGenerator is copied here; the base constructor copies the parameters through the
    /// same cloner.
    /// </summary>
    protected PickupDeliveryScenario(PickupDeliveryScenario original, Cloner cloner) : base(original, cloner) {
      OrderGenerator = cloner.Clone(original.OrderGenerator);
    }
    public override IDeepCloneable Clone(Cloner cloner) {
      return new PickupDeliveryScenario(this, cloner);
    }
  }

  /// <summary>
  /// Holds the orders of a scenario.
  /// </summary>
  [StorableClass]
  public class OrderGenerator : Item {
    [Storable]
    private List<Order> orders;
    public List<Order> Orders => orders;

    public OrderGenerator(IEnumerable<Order> orders) : base() {
      // ToList enumerates the source once and keeps its own list. A lazy query such as Program's
      // Select therefore builds its Order objects here, exactly once.
      this.orders = orders.ToList();
    }
    [StorableConstructor]
    protected OrderGenerator(bool deserializing) : base(deserializing) { }
    protected OrderGenerator(OrderGenerator original, Cloner cloner) : base(original, cloner) {
      orders = original.orders.Select(order => cloner.Clone(order)).ToList();
    }
    public override IDeepCloneable Clone(Cloner cloner) {
      return new OrderGenerator(this, cloner);
    }

    /// <summary>
    /// The largest x coordinate among the orders' pickups and deliveries, 0 without orders.
    /// </summary>
    public double RangeX() {
      // DefaultIfEmpty is needed because Max throws on an empty sequence. For Program's six
      // orders, the per-order maxima are 20, 40, 55, 50, 30 and 45, so the result is 55.
      return orders.Select(o => Math.Max(o.PickupXCoord, o.DeliveryXCoord)).DefaultIfEmpty().Max();
    }
    public double RangeY() {
      // Program's orders give 50 here, from order 2's delivery y and order 4's pickup y.
      return orders.Select(o => Math.Max(o.PickupYCoord, o.DeliveryYCoord)).DefaultIfEmpty().Max();
    }
  }
}
