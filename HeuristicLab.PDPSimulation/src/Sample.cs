/*
 * Stores observed intensity values per data index and reveal time, and answers queries by summing
 * or pooling the values revealed after the current simulation time and before the horizon. The
 * sample classes wrap an order and can add a region tuple and a list of change times. Forecast
 * models hold a scenario. SetScenario calls ScenarioChanged, which in the discrete model
 * recomputes horizon, width, height and capacity from the scenario and drops the cached
 * per-resource intensity information. ChooseDependentIntensity then does a roulette-wheel draw of
 * one time-slice/region cell, weighted by each cell's current intensity value.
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
  #region intensity models
  /// <summary>
  /// Intensity that stores past values and recalculates the value for new queries
  /// </summary>
  [StorableClass]
  public class HistoricalIntensity : IIntensity {
    #region data members
    /// <summary>
    /// Holds one dictionary per data index, each mapping a reveal time to the values recorded at
    /// that time. The constructor creates dataCount empty dictionaries, so AddValue's data argument
    /// must lie in [0, dataCount) or the list indexer throws.
    /// </summary>
    [Storable]
    private List<Dictionary<int, List<double>>> intensities;
    /// <summary>
    /// Exclusive upper bound on the reveal times that the query methods visit.
    /// </summary>
    [Storable]
    private double horizon;
    /// <summary>
    /// The backing field carries no Storable attribute; persistence goes through the Storable
    /// property below. The same holds for parentIntensity.
    /// </summary>
    private IntensityInformation dependentIntensities;
    [Storable]
    public IntensityInformation DependentIntensities { get => this.dependentIntensities; set => dependentIntensities = value; }
    private IIntensity parentIntensity;
    [Storable]
    public IIntensity ParentIntensity { get => this.parentIntensity; set => this.parentIntensity = value; }
    #endregion
    #region methods
    /// <summary>
    /// For each data index, sums every value revealed strictly after the truncated simulationTime
    /// and below horizon. The output value is the mean of these per-index sums and confidence is
    /// their standard deviation. For example, per-index sums of 3 and 5 give a value of 4. With no
    /// data indices, both outputs stay 0.
    /// </summary>
    public void GetIntensity(double simulationTime, out double value, out double confidence) {
      value = 0;
      confidence = 0;
      List<double> sums = new List<double>();
      for (int j = 0; j < intensities.Count; j++) {
        sums.Add(0);
      }
      // The cast truncates, so a simulationTime of 4.7 starts the window at time 5. Values at the
      // current whole step are excluded.
      for (int i = (int)simulationTime + 1; i < horizon; i++) {
        for (int j = 0; j < intensities.Count; j++) {
          if (intensities[j].ContainsKey(i)) sums[j] += intensities[j][i].Sum();
        }
      }
      if (sums.Count > 0) {
        value = sums.Average();
        confidence = sums.StandardDeviation();
      }
    }

    /// <summary>
    /// Uses the same window as GetIntensity but returns the raw per-index sums without averaging
    /// them.
    /// </summary>
    public List<double> GetTotalIntensities(double simulationTime) {
      var sums = new List<double>();
      for (int j = 0; j < intensities.Count; j++) {
        sums.Add(0);
      }
      for (int i = (int)simulationTime + 1; i < horizon; i++) {
        for (int j = 0; j < intensities.Count; j++) {
          if (intensities[j].ContainsKey(i)) sums[j] += intensities[j][i].Sum();
        }
      }
      return sums;
    }

    /// <summary>
    /// Pools the individual values instead of summing per index. For example, values 2 and 4 at
    /// time 6 for index 0 and value 3 at time 7 for index 1, queried at 5, give a value of 3, the
    /// mean of {2, 4, 3}.
    /// </summary>
    public void GetTotalIntensity(double simulationTime, out double value, out double confidence) {
      List<double> values = new List<double>();
      for (int i = (int)simulationTime + 1; i < horizon; i++) {
        for (int j = 0; j < intensities.Count; j++) {
          if (intensities[j].ContainsKey(i)) values.AddRange(intensities[j][i]);
        }
      }
      if (values.Count > 0) {
        value = values.Average();
        confidence = values.StandardDeviation();
      } else {
        value = 0;
        confidence = 0;
      }
    }

    /// <summary>
    /// Flattens the reveal times of all indices. A time used by several indices appears once per
    /// index, and the order follows dictionary enumeration.
    /// </summary>
    public List<int> GetChangeTimes() {
      return intensities.Select(i => i.Keys.ToList()).SelectMany(i => i).ToList();
    }

    /// <summary>
    /// The first value at a given time creates its list. Later values at the same time accumulate
    /// in that list and are never replaced.
    /// </summary>
    public void AddValue(int data, int timeRevealed, double intensity) {
      if (!intensities[data].ContainsKey(timeRevealed)) intensities[data][timeRevealed] = new List<double>();
      intensities[data][timeRevealed].Add(intensity);
    }

    /// <summary>
    /// Compares the pooled means exactly and discards the confidences. Advancing from prevTime to
    /// curTime drops the values revealed in (prevTime, curTime], which can shift the mean.
    /// </summary>
    public bool IntensityChanged(int prevTime, int curTime) {
      GetTotalIntensity(prevTime, out double prevValue, out double confidence);
      GetTotalIntensity(curTime, out double curValue, out confidence);
      return curValue != prevValue;
    }
    #endregion
    #region constructors and cloning
    /// <summary>
    /// Leaves all fields for the persistence layer to fill.
    /// </summary>
    [StorableConstructor]
    protected HistoricalIntensity(bool deserializing) : base() { }
    public HistoricalIntensity(int dataCount, double horizon) : base() {
      this.intensities = new List<Dictionary<int, List<double>>>();
      for (int i = 0; i < dataCount; i++) {
        this.intensities.Add(new Dictionary<int, List<double>>());
      }
      this.DependentIntensities = null;
      this.horizon = horizon;
    }
    public IDeepCloneable Clone(Cloner cloner) {
      return new HistoricalIntensity(this, cloner);
    }
    public object Clone() {
      return Clone(new Cloner());
    }
    /// <summary>
    /// Registers this object with the cloner before cloning the referenced intensities, so any
    /// reference back to the original resolves to this copy. Each value list is copied element by
    /// element, so the clone shares no lists with the original.
    /// </summary>
    protected HistoricalIntensity(HistoricalIntensity original, Cloner cloner) {
      cloner.RegisterClonedObject(original, this);
      this.horizon = original.horizon;
      this.intensities = new List<Dictionary<int, List<double>>>();
      for (int i = 0; i < original.intensities.Count; i++) {
        this.intensities.Add(new Dictionary<int, List<double>>());
        foreach (var entry in original.intensities[i]) {
          this.intensities[i][entry.Key] = new List<double>();
          foreach (var e in original.intensities[i][entry.Key]) {
            this.intensities[i][entry.Key].Add(e);
          }
        }
      }
      this.DependentIntensities = cloner.Clone(original.DependentIntensities);
      this.ParentIntensity = cloner.Clone(original.ParentIntensity);
    }
    #endregion
  }
  #endregion
  #region sample order classes

  /// <summary>
  /// Base of the sampled-order types. It only carries the order, which the cloning constructor
  /// clones through the cloner.
  /// </summary>
  [StorableClass]
  public abstract class Sample : IDeepCloneable {
    [Storable]
    protected Order order;
    public Order Order => order;

    #region constructors and cloning
    [StorableConstructor]
    protected Sample(bool deserializing) { }
    public Sample() : base() {
    }
    protected Sample(Sample original, Cloner cloner) {
      this.order = cloner.Clone(original.order);
    }
    public abstract IDeepCloneable Clone(Cloner cloner);
    public object Clone() {
      return Clone(new Cloner());
    }
    #endregion
  }
  [StorableClass]
  public class DiscreteSample : Sample {
    /// <summary>
    /// Has the same shape that ChooseDependentIntensity returns: (time slice, (x index, y index)).
    /// </summary>
    [Storable]
    protected Tuple<int, Tuple<int, int>> region;
    public Tuple<int, Tuple<int, int>> Region => region;
    #region constructors and cloning
    [StorableConstructor]
    protected DiscreteSample(bool deserializing) : base(deserializing) { }
    public override IDeepCloneable Clone(Cloner cloner) {
      return new DiscreteSample(this, cloner);
    }
    protected DiscreteSample() : base() {

    }
    public DiscreteSample(Order order, Tuple<int, Tuple<int, int>> region) {
      this.order = order;
      this.region = region;
    }
    protected DiscreteSample(DiscreteSample original, Cloner cloner) : base(original, cloner) {
      // A new tuple is built here, while the public constructor stores the caller's tuple as
      // given.
      this.region = new Tuple<int, Tuple<int, int>>(original.region.Item1, new Tuple<int, int>(original.region.Item2.Item1, original.region.Item2.Item2));
    }
    #endregion

  }
  [StorableClass]
  public class HistoricalSample : DiscreteSample {
    /// <summary>
    /// The cloning constructor copies this list. The public constructor stores the caller's list
    /// itself, so later changes made by the caller show through.
    /// </summary>
    [Storable]
    protected List<int> changeTimes;
    public List<int> ChangeTimes => changeTimes;
    #region constructors and cloning
    [StorableConstructor]
    protected HistoricalSample(bool deserializing) : base(deserializing) { }
    public override IDeepCloneable Clone(Cloner cloner) {
      return new HistoricalSample(this, cloner);
    }
    protected HistoricalSample() : base() {
    }
    public HistoricalSample(Order order, Tuple<int, Tuple<int, int>> region, List<int> changeTimes) {
      this.order = order;
      this.region = region;
      this.changeTimes = changeTimes;
    }
    protected HistoricalSample(HistoricalSample original, Cloner cloner) : base(original, cloner) {
      changeTimes = new List<int>(original.changeTimes);
    }
    #endregion
  }

  #endregion
  #region forecast models
  /// <summary>
  /// Base for forecast models. Subclasses react to a new scenario in ScenarioChanged and supply
  /// intensity information, samples and sample updates.
  /// </summary>
  [StorableClass]
  public abstract class ForecastModel : ParameterizedNamedItem {
    [Storable]
    protected PickupDeliveryScenario scenario;
    public ForecastModel() : base() { }
    #region constructors and cloning
    [StorableConstructor]
    protected ForecastModel(bool deserializing) : base(deserializing) { }
    protected ForecastModel(ForecastModel original, Cloner cloner)
      : base(original, cloner) {
      this.scenario = cloner.Clone(original.scenario);
    }
    #endregion
    public virtual void ScenarioChanged() { }
    public void SetScenario(PickupDeliveryScenario scenario) {
      // Reacts only when a different scenario is passed. The field is assigned before
      // ScenarioChanged runs, so overrides read the new scenario.
      if (scenario != this.scenario) {
        this.scenario = scenario;
        ScenarioChanged();
      }
    }
    public abstract IntensityInformation GetIntensityInformation(Resource resource);
    public virtual void Feedback() { }
    /// <summary>
    /// By default every time step asks for new samples. Subclasses can override this to skip
    /// sampling.
    /// </summary>
    public virtual bool SamplingRequired(double prevTime, double curTime) { return true; }
    public abstract List<Sample> SampleOrders(double simulationTime, IRandom random);
    public abstract void UpdateSamples(List<Sample> samples, out List<Sample> deletedSamples, out List<Sample> newSamples, double prevTime, double curTime, IRandom random);
  }

  [StorableClass]
  public abstract class DiscreteForecastModel : ForecastModel {
    [Storable]
    private Dictionary<Resource, IntensityInformation> intensities;
    [Storable]
    protected double horizon;
    [Storable]
    protected double width;
    [Storable]
    protected double height;
    [Storable]
    protected double capacity;
    public IValueParameter<IntValue> TimeSlicesParameter => (IValueParameter<IntValue>)Parameters["TimeSlices"];
    public IValueParameter<IntValue> GeographicSlicesParameter => (IValueParameter<IntValue>)Parameters["GeographicSlices"];

    public DiscreteForecastModel() : base() {
      // Both slice counts default to 15.
      Parameters.Add(new ValueParameter<IntValue>("TimeSlices", "The time slices.", new IntValue(15)));
      Parameters.Add(new ValueParameter<IntValue>("GeographicSlices", "The geographic slices.", new IntValue(15)));
      this.intensities = new Dictionary<Resource, IntensityInformation>();
    }

    #region constructors and cloning
    [StorableConstructor]
    protected DiscreteForecastModel(bool deserializing) : base(deserializing) { }
    protected DiscreteForecastModel(DiscreteForecastModel original, Cloner cloner)
      : base(original, cloner) {
      horizon = original.horizon;
      width = original.width;
      height = original.height;
      capacity = original.capacity;
      intensities = new Dictionary<Resource, IntensityInformation>();
      foreach (var resource in original.intensities.Keys) {
        intensities[resource] = cloner.Clone(original.intensities[resource]);
      }
    }
    #endregion

    public override void ScenarioChanged() {
      // The horizon is the largest vehicle due time plus one, or 0 when there are no vehicles. For
      // example, due times {100, 250} give 251. Width, height and capacity follow the same pattern
      // of range or maximum plus one.
      horizon = scenario.VehicleDueTimesParameter.Value.Length > 0 ? scenario.VehicleDueTimesParameter.Value.Max() + 1 : 0;
      width = scenario.OrderGenerator != null ? scenario.OrderGenerator.RangeX() + 1 : 0;
      height = scenario.OrderGenerator != null ? scenario.OrderGenerator.RangeY() + 1 : 0;
      capacity = scenario.VehicleCapacitiesParameter.Value.Length > 0 ? scenario.VehicleCapacitiesParameter.Value.Max() + 1 : 0;
      // Cached entries were built with the old width and height, so they are discarded and rebuilt
      // on the next request.
      intensities.Clear();
      base.ScenarioChanged();
    }

    /// <summary>
    /// Uses integer truncation, so a horizon of 251 with 15 slices gives 16.
    /// </summary>
    public int GetTimeSliceSize() {
      return (int)(horizon / TimeSlicesParameter.Value.Value);
    }
    public double GetHorizon() {
      return horizon;
    }
    public double GetWidth() {
      return width;
    }
    public double GetHeight() {
      return height;
    }

    protected void ClearIntensities() {
      intensities.Clear();
    }

    /// <summary>
    /// Creates the entry on first request, using the current slice count and the scenario's extent.
    /// </summary>
    public override IntensityInformation GetIntensityInformation(Resource resource) {
      if (!intensities.ContainsKey(resource)) {
        intensities.Add(resource, new DiscreteIntensityInformation(GeographicSlicesParameter.Value.Value, width, height));
      }
      return intensities[resource];
    }

    /// <summary>
    /// Collects every cell in time slices 0 to timeSlices-1 that has a non-null region intensity,
    /// together with that intensity's current value. It then picks one cell at random, weighted by
    /// those values. The method needs at least one such cell, or stepsList[0] throws.
    /// </summary>
    protected Tuple<int, Tuple<int, int>> ChooseDependentIntensity(double simulationTime, DiscreteIntensityInformation dependentIntensities, int timeSlices, int geoSlices, IRandom random) {
      List<Tuple<int, Tuple<int, int>>> stepsList = new List<Tuple<int, Tuple<int, int>>>();
      double sum = 0;
      List<double> currentIntensities = new List<double>();
      for (int i = 0; i < timeSlices; i++) {
        foreach (var kvp in dependentIntensities.GetIntensities(i)) {
          var xIndex = kvp.Key.Item1; var yIndex = kvp.Key.Item2;
          var regionIntensity = dependentIntensities.GetIntensity(i, new Tuple<int, int>(xIndex, yIndex));
          if (regionIntensity != null) {
            stepsList.Add(Tuple.Create(i, Tuple.Create(xIndex, yIndex)));
            regionIntensity.GetIntensity(simulationTime, out double value, out double confidence);
            currentIntensities.Add(value);
            sum += value;
          }
        }
      }
      Tuple<int, Tuple<int, int>> steps = null;
      // The draw lies in [0, sum). For example, with values 1 and 3 and a draw of 2.5, the running
      // sum is 1 after the first cell and 4 after the second, so the second cell is returned.
      // Because the loop is a do-while, the first cell is taken even when the draw is exactly 0.
      double rand = random.NextDouble() * sum;
      double currentSum = 0; int j = 0;
      do {
        steps = stepsList[j];
        currentSum += currentIntensities[j];
        j++;
      } while (currentSum < rand);
      return steps;
    }
  }
  #endregion
}
