using System;
using System.Collections.Generic;
using HeuristicLab.Common;
using HeuristicLab.Core;
using HeuristicLab.Persistence.Default.CompositeSerializers.Storable;
using HeuristicLab.PDPSimulation.DomainModel;

namespace HeuristicLab.PDPSimulation {
  /// <summary>
  /// Forecasts orders from the orders of the scenario. Each order is recorded in the intensity of
  /// its pickup cell, at the time it is ready, and its delivery cell in that intensity's dependent
  /// intensities. Samples are drawn where intensity remains after the simulation's time.
  /// </summary>
  [StorableClass]
  [Item("HistoricalForecastModel", "A forecast model that samples orders like the scenario's orders.")]
  public class HistoricalForecastModel : DiscreteForecastModel {
    public HistoricalForecastModel() : base() { }
    [StorableConstructor]
    protected HistoricalForecastModel(bool deserializing) : base(deserializing) { }
    protected HistoricalForecastModel(HistoricalForecastModel original, Cloner cloner) : base(original, cloner) { }
    public override IDeepCloneable Clone(Cloner cloner) {
      return new HistoricalForecastModel(this, cloner);
    }

    private DiscreteIntensityInformation Pickups => (DiscreteIntensityInformation)GetIntensityInformation(Resource.Orders);

    private int GetTimeSlice(double time) {
      return Math.Min((int)time / GetTimeSliceSize(), TimeSlicesParameter.Value.Value - 1);
    }

    private HistoricalIntensity Record(DiscreteIntensityInformation intensities, double time, double x, double y, int timeRevealed) {
      int slice = GetTimeSlice(time);
      Tuple<int, int> region = intensities.GetRegion(x, y);
      var intensity = (HistoricalIntensity)intensities.GetIntensity(slice, region);
      if (intensity == null) {
        intensity = new HistoricalIntensity(1, horizon);
        intensities.SetIntensity(slice, region, intensity);
      }
      intensity.AddValue(0, timeRevealed, 1);
      return intensity;
    }

    public override void ScenarioChanged() {
      base.ScenarioChanged();
      if (scenario.OrderGenerator == null) return;
      foreach (Order order in scenario.OrderGenerator.Orders) {
        int timeRevealed = (int)order.PickupReadyTime;
        HistoricalIntensity pickup = Record(Pickups, order.PickupReadyTime, order.PickupXCoord, order.PickupYCoord, timeRevealed);
        if (pickup.DependentIntensities == null) {
          pickup.DependentIntensities = new DiscreteIntensityInformation(GeographicSlicesParameter.Value.Value, width, height);
        }
        var deliveries = (DiscreteIntensityInformation)pickup.DependentIntensities;
        Record(deliveries, order.DeliveryReadyTime, order.DeliveryXCoord, order.DeliveryYCoord, timeRevealed).ParentIntensity = pickup;
      }
    }

    private double GetRemainingIntensity(double simulationTime) {
      double total = 0;
      for (int i = 0; i < TimeSlicesParameter.Value.Value; i++) {
        foreach (IIntensity intensity in Pickups.GetIntensities(i).Values) {
          intensity.GetIntensity(simulationTime, out double value, out double confidence);
          total += value;
        }
      }
      return total;
    }

    /// <summary>
    /// Draws one order: its pickup cell, then its delivery cell among the pickup's dependent
    /// intensities, and a point and a ready time inside each cell.
    /// </summary>
    private HistoricalSample SampleOrder(double simulationTime, IRandom random) {
      int timeSlices = TimeSlicesParameter.Value.Value, geographicSlices = GeographicSlicesParameter.Value.Value;
      var pickupCell = ChooseDependentIntensity(simulationTime, Pickups, timeSlices, geographicSlices, random);
      var pickup = (HistoricalIntensity)Pickups.GetIntensity(pickupCell.Item1, pickupCell.Item2);
      var deliveryCell = ChooseDependentIntensity(simulationTime, (DiscreteIntensityInformation)pickup.DependentIntensities, timeSlices, geographicSlices, random);
      double sliceSize = GetTimeSliceSize();
      var order = new Order() {
        PickupXCoord = (pickupCell.Item2.Item1 + random.NextDouble()) * width / geographicSlices,
        PickupYCoord = (pickupCell.Item2.Item2 + random.NextDouble()) * height / geographicSlices,
        PickupReadyTime = (pickupCell.Item1 + random.NextDouble()) * sliceSize,
        PickupDueTime = horizon,
        DeliveryXCoord = (deliveryCell.Item2.Item1 + random.NextDouble()) * width / geographicSlices,
        DeliveryYCoord = (deliveryCell.Item2.Item2 + random.NextDouble()) * height / geographicSlices,
        DeliveryReadyTime = (deliveryCell.Item1 + random.NextDouble()) * sliceSize,
        DeliveryDueTime = horizon
      };
      return new HistoricalSample(order, pickupCell, pickup.GetChangeTimes());
    }

    /// <summary>
    /// As many samples as the intensity that remains after the simulation's time, rounded.
    /// </summary>
    public override List<Sample> SampleOrders(double simulationTime, IRandom random) {
      var samples = new List<Sample>();
      for (int n = (int)Math.Round(GetRemainingIntensity(simulationTime)); n > 0; n--) {
        samples.Add(SampleOrder(simulationTime, random));
      }
      return samples;
    }

    /// <summary>
    /// Deletes the samples whose time has passed, and the samples whose pickup intensity changed
    /// between the two times, which are drawn anew while intensity remains.
    /// </summary>
    public override void UpdateSamples(List<Sample> samples, out List<Sample> deletedSamples, out List<Sample> newSamples, double prevTime, double curTime, IRandom random) {
      deletedSamples = new List<Sample>();
      newSamples = new List<Sample>();
      bool intensityRemains = GetRemainingIntensity(curTime) > 0;
      foreach (DiscreteSample sample in samples) {
        var intensity = (HistoricalIntensity)Pickups.GetIntensity(sample.Region.Item1, sample.Region.Item2);
        if (sample.Order.PickupReadyTime <= curTime) {
          deletedSamples.Add(sample);
        } else if (intensity.IntensityChanged((int)prevTime, (int)curTime)) {
          deletedSamples.Add(sample);
          if (intensityRemains) newSamples.Add(SampleOrder(curTime, random));
        }
      }
    }
  }
}
