/*
 * Tests the pickup and delivery domain objects: that an Order clone copies every member, what
 * HistoricalIntensity reports, how HistoricalForecastModel draws and renews sample orders, and how
 * a DynPDPProblemInstance prices a plan. Fixed seeds keep the samples repeatable, and the data
 * comes from Example.Program.CreateScenario or a hand-made one-vehicle scenario.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HeuristicLab.Common;
using HeuristicLab.Data;
using HeuristicLab.PDPSimulation;
using HeuristicLab.PDPSimulation.DomainModel;
using HeuristicLab.PDPSimulation.Optimizers.Hybrid;
using HeuristicLab.Problems.VehicleRouting.Encodings.Potvin;
using HeuristicLab.Random;
using Xunit;

namespace Tests {
  public class PDPSimulationTests {
    [Fact]
    public void OrderCloneCopiesEveryMember() {
      var order = new Order();
      // Counting writable properties and public fields makes this test fail when Order gains a
      // member, so the clone gets rechecked for it.
      var properties = typeof(Order).GetProperties().Where(p => p.CanWrite).ToList();
      var fields = typeof(Order).GetFields();
      Assert.Equal(22, properties.Count + fields.Length);
      int n = 0;
      // Gives each member a distinct value: n counts up and numeric types get it converted, while
      // Guid, OrderState and bool get fixed non-default values.
      object NextValue(Type type) {
        n++;
        return type == typeof(Guid) ? Guid.NewGuid() : type == typeof(OrderState) ? OrderState.Delivered : type == typeof(bool) ? true : Convert.ChangeType(n, type);
      }
      properties.ForEach(p => p.SetValue(order, NextValue(p.PropertyType)));
      Array.ForEach(fields, f => f.SetValue(order, NextValue(f.FieldType)));
      var cloner = new Cloner();
      Order clone = cloner.Clone(order);
      Assert.NotSame(order, clone);
      // The cloner maps an original to one copy, so cloning again returns that same copy.
      Assert.Same(clone, cloner.Clone(order));
      properties.ForEach(p => Assert.Equal(p.GetValue(order), p.GetValue(clone)));
      Array.ForEach(fields, f => Assert.Equal(f.GetValue(order), f.GetValue(clone)));
    }

    [Fact]
    public void HistoricalIntensityQueries() {
      var intensity = new HistoricalIntensity(2, 10);
      intensity.AddValue(0, 3, 2);
      intensity.AddValue(0, 3, 4);
      intensity.AddValue(0, 7, 1);
      intensity.AddValue(1, 5, 3);
      intensity.AddValue(1, 9, 1);
      intensity.AddValue(1, 10, 5);
      intensity.GetIntensity(2, out double value, out double confidence);
      Assert.Equal(5.5, value);
      Assert.Equal(1.5, confidence);
      Assert.Equal(new double[] { 1, 4 }, intensity.GetTotalIntensities(4));
      intensity.GetTotalIntensity(4, out value, out confidence);
      Assert.Equal(5.0 / 3, value, 12);
      Assert.Equal(Math.Sqrt(8.0 / 9), confidence, 12);
      // Change times come in the order they were first added, and the repeated time 3 appears
      // once.
      Assert.Equal(new[] { 3, 7, 5, 9, 10 }, intensity.GetChangeTimes());
      // The change at 3 falls between 2 and 4, but the change at 5 does not count for the span
      // that starts at 5.
      Assert.True(intensity.IntensityChanged(2, 4));
      Assert.False(intensity.IntensityChanged(5, 6));
      var clone = (HistoricalIntensity)intensity.Clone();
      // A value added to the clone at time 8 raises its first total from 1 to 11 while the
      // original keeps 1, so the clone holds its own values.
      clone.AddValue(0, 8, 10);
      Assert.Equal(new double[] { 11, 4 }, clone.GetTotalIntensities(4));
      Assert.Equal(new double[] { 1, 4 }, intensity.GetTotalIntensities(4));
    }

    private static double Remaining(IIntensity intensity, double time) {
      intensity.GetIntensity(time, out double value, out double confidence);
      return value;
    }

    [Fact]
    public void ForecastSamplesWhereIntensityRemains() {
      var model = new HistoricalForecastModel();
      model.SetScenario(Example.Program.CreateScenario());
      Assert.Equal(201, model.GetHorizon());
      Assert.Equal(56, model.GetWidth());
      Assert.Equal(51, model.GetHeight());
      Assert.Equal(13, model.GetTimeSliceSize());
      var pickups = (DiscreteIntensityInformation)model.GetIntensityInformation(Resource.Orders);
      var random = new SeededRandom(1);
      // Seed 1 gives four samples at time 30.
      List<Sample> samples = model.SampleOrders(30, random);
      Assert.Equal(4, samples.Count);
      // Each sample lies in a pickup region with intensity left at 30, its pickup coordinates map
      // to that region, and some delivery slice from 0 to 14 still has intensity at its delivery
      // point.
      foreach (HistoricalSample sample in samples) {
        var pickup = (HistoricalIntensity)pickups.GetIntensity(sample.Region.Item1, sample.Region.Item2);
        Assert.True(Remaining(pickup, 30) > 0);
        Assert.Equal(pickups.GetRegion(sample.Order.PickupXCoord, sample.Order.PickupYCoord), sample.Region.Item2);
        var deliveries = (DiscreteIntensityInformation)pickup.DependentIntensities;
        var deliveryRegion = deliveries.GetRegion(sample.Order.DeliveryXCoord, sample.Order.DeliveryYCoord);
        Assert.Contains(Enumerable.Range(0, 15), slice => deliveries.GetIntensity(slice, deliveryRegion) is IIntensity d && Remaining(d, 30) > 0);
      }

      // Two samples lie in the cell of the order ready at 40: one is due by 45, the other is drawn anew.
      model.UpdateSamples(samples, out List<Sample> deleted, out List<Sample> created, 30, 45, random);
      Assert.Equal(2, deleted.Count);
      Assert.Contains(deleted, s => s.Order.PickupReadyTime <= 45);
      // Exactly one sample is drawn anew, and only where pickup intensity remains at 45.
      var redrawn = Assert.IsType<HistoricalSample>(Assert.Single(created));
      Assert.True(Remaining(pickups.GetIntensity(redrawn.Region.Item1, redrawn.Region.Item2), 45) > 0);

      // The copied model has its own intensities: delivery intensities point back to the copied
      // pickup, and the same seed draws the same pickup X coordinates from both models.
      var modelCopy = (HistoricalForecastModel)model.Clone();
      var pickupCopies = (DiscreteIntensityInformation)modelCopy.GetIntensityInformation(Resource.Orders);
      Assert.NotSame(pickups, pickupCopies);
      var first = (HistoricalSample)samples[0];
      var pickupCopy = (HistoricalIntensity)pickupCopies.GetIntensity(first.Region.Item1, first.Region.Item2);
      var deliveryCopies = (DiscreteIntensityInformation)pickupCopy.DependentIntensities;
      Assert.Same(pickupCopy, Enumerable.Range(0, 15).SelectMany(i => deliveryCopies.GetIntensities(i).Values).Cast<HistoricalIntensity>().First().ParentIntensity);
      Assert.Equal(model.SampleOrders(30, new SeededRandom(2)).Select(s => s.Order.PickupXCoord), modelCopy.SampleOrders(30, new SeededRandom(2)).Select(s => s.Order.PickupXCoord));
      // A sample clone copies its order and change-time list rather than sharing them.
      var sampleCopy = (HistoricalSample)first.Clone();
      Assert.NotSame(first.Order, sampleCopy.Order);
      Assert.Equal(first.Order.PickupReadyTime, sampleCopy.Order.PickupReadyTime);
      Assert.NotSame(first.ChangeTimes, sampleCopy.ChangeTimes);
      Assert.Equal(first.ChangeTimes, sampleCopy.ChangeTimes);
    }

    /// <summary>
    /// Builds a one-vehicle plan whose only tour visits the given stops in order.
    /// </summary>
    private static PotvinEncoding Tour(params int[] stops) {
      var solution = new PotvinEncoding();
      solution.Tours.Add(stops.ToList());
      return solution;
    }

    [Fact]
    public void PlanQualityAndImmediateActions() {
      var scenario = new PickupDeliveryScenario();
      // One vehicle, due at 10 with capacity 1; the expected qualities below use these penalties.
      scenario.VehicleDueTimesParameter.Value = new DoubleArray(new double[] { 10 });
      scenario.VehicleCapacitiesParameter.Value = new DoubleArray(new double[] { 1 });
      scenario.TardinessPenaltyParameter.Value.Value = 10;
      scenario.PickupViolationPenaltyParameter.Value.Value = 1000;
      var known = new Order() { PickupXCoord = 3, PickupYCoord = 4, PickupReadyTime = 10, PickupServiceTime = 1, PickupDueTime = 100, DeliveryXCoord = 3, DeliveryDueTime = 12, Demand = 2 };
      var sample = new DiscreteSample(new Order() { PickupReadyTime = 50, PickupDueTime = 100, DeliveryDueTime = 100 }, Tuple.Create(0, Tuple.Create(0, 0)));
      var instance = new DynPDPProblemInstance(scenario, new PickupDeliverySimulation(), new[] { known }, new List<Sample>() { sample });
      // Drive 5, wait until 10, serve until 11 with an overload of 1, drive 4 to a delivery 3 late,
      // and drive 3 home 8 after the vehicle's due time: 12 + 100 * 1 + 10 * 11.
      Assert.Equal(222, instance.Evaluate(Tour(1, 3)));
      // A delivery before its pickup: 12 + 10 * 6 + 1000.
      Assert.Equal(1072, instance.Evaluate(Tour(3, 1)));

      PotvinEncoding plan = Tour(1, 3, 2, 4);
      // With no samples and no next sample the plan scores 222, the same as the tour of stops 1
      // and 3 alone.
      Assert.Equal(222, RegretHiveOnlineAlgorithm.PerformImmediateActions(plan, instance, instance, new List<Sample>(), null));
      var next = new DiscreteSample(new Order() { PickupReadyTime = 5 }, sample.Region);
      // A next sample ready at 5 makes the result 0.
      Assert.Equal(0, RegretHiveOnlineAlgorithm.PerformImmediateActions(plan, instance, instance, new List<Sample>(), next));
      // Passing the sample in the list gives the full plan's quality.
      Assert.Equal(instance.Evaluate(plan), RegretHiveOnlineAlgorithm.PerformImmediateActions(plan, instance, instance, new List<Sample>() { sample }, null));
    }
  }
}
