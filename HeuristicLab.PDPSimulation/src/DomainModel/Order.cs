/*
 * Holds the data of one pickup-and-delivery order for a simulation: pickup and delivery
 * coordinates, time windows, service times and demand, plus run-time values such as its state,
 * tardiness, actual pickup and delivery times and two vehicle ids. Each property simply reads or
 * writes its backing field, with no checks and nothing derived. Every member carries Storable, so
 * the persistence framework saves it and restores it through the private deserializing
 * constructor. Copies are made by Clone, which passes the Cloner to a copy constructor that copies
 * each member one at a time.
 */
using System;
using HeuristicLab.Core;
using HeuristicLab.Data;
using HeuristicLab.Common;
using HeuristicLab.Clients.Hive;
using HeuristicLab.Optimization;
using HeuristicLab.Persistence.Default.CompositeSerializers.Storable;
using HeuristicLab.SimulationCore.DomainModel;
using HeuristicLab.Problems.VehicleRouting.Interfaces;

namespace HeuristicLab.PDPSimulation.DomainModel {
  [StorableClass]
  public class Order : BaseObject {
    #region Temporary Needs

    /// <summary>
    /// These are public fields rather than properties, but they are stored and cloned like the
    /// rest. They are separate values from PickupServiceTime and DeliveryServiceTime, so setting
    /// one pair leaves the other pair unchanged.
    /// </summary>
    [Storable]
    public double PickingUpServiceTime;
    [Storable]
    public double DeliveringServiceTime;

    #endregion

    #region Properties

    private OrderState orderState;
    [Storable]
    public OrderState OrderState {
      get { return orderState; }
      set { orderState = value; }
    }

    /// <summary>
    /// The explicit zero matches the language default that every other double field here also
    /// starts with.
    /// </summary>
    private double tardiness = 0;
    [Storable]
    public double Tardiness {
      get { return tardiness; }
      set { tardiness = value; }
    }

    private double pickupTime;
    [Storable]
    public double PickupTime {
      get { return pickupTime; }
      set { pickupTime = value; }
    }

    private double deliveryTime;
    [Storable]
    public double DeliveryTime {
      get { return deliveryTime; }
      set { deliveryTime = value; }
    }

    /// <summary>
    /// Vehicle and AssignedVehicle are independent Guids, and nothing in this class keeps them
    /// equal.
    /// </summary>
    private Guid vehicle;
    [Storable]
    public Guid Vehicle {
      get { return vehicle; }
      set { vehicle = value; }
    }

    private Guid assignedVehicle;
    [Storable]
    public Guid AssignedVehicle {
      get { return assignedVehicle; }
      set { assignedVehicle = value; }
    }

    /// <summary>
    /// Index is only stored and copied here; no member of this class reads it.
    /// </summary>
    private int index;
    [Storable]
    public int Index {
      get { return index; }
      set { index = value; }
    }

    private bool serviceRequest;
    [Storable]
    public bool ServiceRequest {
      get { return serviceRequest; }
      set { serviceRequest = value; }
    }

    private double pickupXCoord;
    [Storable]
    public double PickupXCoord {
      get { return pickupXCoord; }
      set { pickupXCoord = value; }
    }

    private double pickupYCoord;
    [Storable]
    public double PickupYCoord {
      get { return pickupYCoord; }
      set { pickupYCoord = value; }
    }

    private double deliveryXCoord;
    [Storable]
    public double DeliveryXCoord {
      get { return deliveryXCoord; }
      set { deliveryXCoord = value; }
    }

    private double deliveryYCoord;
    [Storable]
    public double DeliveryYCoord {
      get { return deliveryYCoord; }
      set { deliveryYCoord = value; }
    }

    private double demand;
    [Storable]
    public double Demand {
      get { return demand; }
      set { demand = value; }
    }

    private double pickupServiceTime;
    [Storable]
    public double PickupServiceTime {
      get { return pickupServiceTime; }
      set { pickupServiceTime = value; }
    }

    private double pickupReadyTime;
    [Storable]
    public double PickupReadyTime {
      get { return pickupReadyTime; }
      set { pickupReadyTime = value; }
    }

    private double pickupDueTime;
    [Storable]
    public double PickupDueTime {
      get { return pickupDueTime; }
      set { pickupDueTime = value; }
    }

    private double deliveryServiceTime;
    [Storable]
    public double DeliveryServiceTime {
      get { return deliveryServiceTime; }
      set { deliveryServiceTime = value; }
    }

    private double deliveryReadyTime;
    [Storable]
    public double DeliveryReadyTime {
      get { return deliveryReadyTime; }
      set { deliveryReadyTime = value; }
    }

    private double deliveryDueTime;
    [Storable]
    public double DeliveryDueTime {
      get { return deliveryDueTime; }
      set { deliveryDueTime = value; }
    }

    private string name;
    [Storable]
    public string Name {
      get { return name; }
      set { name = value; }
    }

    #endregion

    #region Constructors and Cloning
    /// <summary>
    /// Leaves every member at its default value, so callers must set coordinates, times and demand
    /// after construction.
    /// </summary>
    public Order()
      : base() {

    }

    /// <summary>
    /// Does no work of its own; the persistence framework fills the Storable members from saved
    /// values after this runs.
    /// </summary>
    [StorableConstructor]
    private Order(bool deserializing)
      : base(deserializing) {

    }

    /// <summary>
    /// Copies all twenty properties and both public fields by plain assignment. Any member added to
    /// the class must also be added here, or clones will silently keep its default. Name ends up
    /// referring to the same string instance, which is harmless because strings are immutable.
    /// </summary>
    private Order(Order original, Cloner cloner)
      : base(original, cloner) {
      this.Index = original.Index;
      this.ServiceRequest = original.ServiceRequest;
      this.OrderState = original.OrderState;
      this.Tardiness = original.Tardiness;
      this.PickupTime = original.PickupTime;
      this.DeliveryTime = original.DeliveryTime;
      this.Vehicle = original.Vehicle;
      this.AssignedVehicle = original.AssignedVehicle;
      this.PickingUpServiceTime = original.PickingUpServiceTime;
      this.DeliveringServiceTime = original.DeliveringServiceTime;
      this.PickupXCoord = original.PickupXCoord;
      this.PickupYCoord = original.PickupYCoord;
      this.DeliveryXCoord = original.DeliveryXCoord;
      this.DeliveryYCoord = original.DeliveryYCoord;
      this.Demand = original.Demand;
      this.PickupServiceTime = original.PickupServiceTime;
      this.PickupReadyTime = original.PickupReadyTime;
      this.PickupDueTime = original.PickupDueTime;
      this.DeliveryServiceTime = original.DeliveryServiceTime;
      this.DeliveryReadyTime = original.DeliveryReadyTime;
      this.DeliveryDueTime = original.DeliveryDueTime;
      this.Name = original.Name;
    }

    /// <summary>
    /// The Cloner passed in goes to the base copy constructor, which handles the clone bookkeeping
    /// of the base class.
    /// </summary>
    public override IDeepCloneable Clone(Cloner cloner) {
      return new Order(this, cloner);
    }
    #endregion
  }
}
