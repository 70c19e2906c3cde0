using System.Collections.Generic;
using System.Linq;
using System.Threading;
using HeuristicLab.Clients.Hive;
using HeuristicLab.Common;
using HeuristicLab.Core;
using HeuristicLab.Data;
using HeuristicLab.Optimization;
using HeuristicLab.Parameters;
using HeuristicLab.Persistence.Default.CompositeSerializers.Storable;
using HeuristicLab.Problems.VehicleRouting;

namespace HeuristicLab.PDPSimulation {
  /// <summary>
  /// Optimizes each static instance of the dynamic problem with one of the executing algorithms and
  /// executes one of their plans.
  /// </summary>
  [StorableClass]
  public abstract class OnlineAlgorithm : PickupDeliveryOptimization {
    public IValueParameter<StringValue> IterationsNameParameter => (IValueParameter<StringValue>)Parameters["IterationsName"];
    public IValueParameter<IntValue> MaxIterationsParameter => (IValueParameter<IntValue>)Parameters["MaxIterations"];
    public IValueParameter<ItemList<IAlgorithm>> ExecutingAlgorithmsParameter => (IValueParameter<ItemList<IAlgorithm>>)Parameters["ExecutingAlgorithms"];
    public IValueParameter<IntValue> NumberOfThreadsParameter => (IValueParameter<IntValue>)Parameters["NumberOfThreads"];

    protected OnlineAlgorithm() : base() {
      Parameters.Add(new ValueParameter<StringValue>("IterationsName", "The name of the result that counts an algorithm's iterations.", new StringValue("Iterations")));
      Parameters.Add(new ValueParameter<IntValue>("MaxIterations", "The iterations that each algorithm runs.", new IntValue(1000)));
      Parameters.Add(new ValueParameter<ItemList<IAlgorithm>>("ExecutingAlgorithms", "The algorithms, one per static instance.", new ItemList<IAlgorithm>()));
      Parameters.Add(new ValueParameter<IntValue>("NumberOfThreads", "The number of static instances.", new IntValue(1)));
    }
    [StorableConstructor]
    protected OnlineAlgorithm(bool deserializing) : base(deserializing) { }
    protected OnlineAlgorithm(OnlineAlgorithm original, Cloner cloner) : base(original, cloner) { }

    public ResultCollection GetResults() {
      return simulation.Results;
    }

    protected void StopAlgorithm(IAlgorithm algorithm) {
      algorithm.Stop();
    }

    /// <summary>
    /// The best solution that an algorithm has found.
    /// </summary>
    protected VRPSolution GetPlan(ResultCollection results) {
      return results.Values.Select(r => r.Value).OfType<VRPSolution>().First();
    }

    /// <summary>
    /// Executes the plan of lowest quality: it is put into the results as DistinguishedPlan.
    /// </summary>
    protected virtual VRPSolution ExecuteDistinguishedPlan(DynamicPDProblemInstance instance, IDictionary<int, VRPSolution> plans) {
      VRPSolution plan = plans.Values.OrderBy(p => p.Quality.Value).First();
      ResultCollection results = GetResults();
      if (results.ContainsKey("DistinguishedPlan")) results["DistinguishedPlan"].Value = plan;
      else results.Add(new Result("DistinguishedPlan", plan));
      return plan;
    }

    /// <summary>
    /// The samples of static instance k whose order is ready by the simulation's time.
    /// </summary>
    protected List<Sample> GetRevealedSamples(DynamicPDProblemInstance instance, int k) {
      return instance.StaticInstances[k].Samples.Where(s => s.Order.PickupReadyTime <= simulation.Time).ToList();
    }

    /// <summary>
    /// The sample of static instances 1 to n that is revealed next, or null.
    /// </summary>
    protected Sample GetNextRevealedSample(DynamicPDProblemInstance instance, int n) {
      return Enumerable.Range(1, n).SelectMany(k => instance.StaticInstances[k].Samples)
        .Where(s => s.Order.PickupReadyTime > simulation.Time).OrderBy(s => s.Order.PickupReadyTime).FirstOrDefault();
    }
  }

  /// <summary>
  /// A Hive task that runs its algorithms until each has reached maxIterations.
  /// </summary>
  [StorableClass]
  public class OnlineAlgorithmTask : ItemTask {
    [Storable]
    private int maxIterations;
    [Storable]
    private string iterationsName;

    public new ItemDictionary<IntValue, IAlgorithm> Item => (ItemDictionary<IntValue, IAlgorithm>)base.Item;

    public OnlineAlgorithmTask(ItemDictionary<IntValue, IAlgorithm> algorithms, int maxIterations, string iterationsName) : base(algorithms) {
      this.maxIterations = maxIterations;
      this.iterationsName = iterationsName;
    }
    [StorableConstructor]
    protected OnlineAlgorithmTask(bool deserializing) : base(deserializing) { }
    protected OnlineAlgorithmTask(OnlineAlgorithmTask original, Cloner cloner) : base(original, cloner) {
      maxIterations = original.maxIterations;
      iterationsName = original.iterationsName;
    }
    public override IDeepCloneable Clone(Cloner cloner) {
      return new OnlineAlgorithmTask(this, cloner);
    }

    public override void Start() {
      foreach (IAlgorithm algorithm in Item.Values) algorithm.Start();
      foreach (IAlgorithm algorithm in Item.Values) {
        while (((IntValue)algorithm.Results[iterationsName].Value).Value < maxIterations) Thread.Sleep(1);
        algorithm.Stop();
      }
    }
  }
}
