/*
 * Runs the pieces end to end. It round-trips two protobuf messages through bytes and lists the
 * plug-ins found beside the executable. It then builds a six-order, two-vehicle scenario and sets
 * up a Hive optimization of three local searches at simulation time 30. Finally it prints what
 * that optimization wrote into the simulation's results. CreateOptimization fills the out instance
 * that ShowOptimization hands to Optimize together with the same simulation, and the result names
 * read afterwards must match those the optimization writes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using BRIREBEX.Attic;
using Google.Protobuf;
using HeuristicLab.Algorithms.LocalSearch;
using HeuristicLab.Analysis;
using HeuristicLab.Data;
using HeuristicLab.PDPSimulation;
using HeuristicLab.PDPSimulation.DomainModel;
using HeuristicLab.PDPSimulation.Optimizers.Hybrid;
using HeuristicLab.PluginInfrastructure;
using HeuristicLab.Problems.VehicleRouting;
using HeuristicLab.Problems.VehicleRouting.Encodings.Potvin;
using HeuristicLab.Random;

namespace Example {
  /// <summary>
  /// The start: runs each part of the program once on a small input and prints what it gives.
  /// </summary>
  public static class Program {
    public static void Main() {
      ShowBoxes();
      foreach (PluginBase plugin in LoadPlugins(AppContext.BaseDirectory)) {
        Console.WriteLine("Plug-in loaded: " + plugin.GetType().FullName);
      }
      ShowOptimization();
    }

    /// <summary>
    /// The host's part: loads the assemblies of a folder and creates each concrete PluginBase subclass.
    /// </summary>
    public static List<PluginBase> LoadPlugins(string folder) {
      var plugins = new List<PluginBase>();
      // Only the folder itself is searched. A DLL that cannot be loaded, or whose types cannot all
      // be loaded, throws and ends the whole scan.
      foreach (string file in Directory.GetFiles(folder, "*.dll")) {
        foreach (Type type in Assembly.LoadFrom(file).GetTypes()) {
          // Abstract types are skipped because Activator cannot create them. A concrete subclass
          // without a public parameterless constructor makes CreateInstance throw.
          if (typeof(PluginBase).IsAssignableFrom(type) && !type.IsAbstract) {
            plugins.Add((PluginBase)Activator.CreateInstance(type));
          }
        }
      }
      return plugins;
    }

    private static void ShowBoxes() {
      var scalar = new ScalarValueBox { Long = -42, ULong = 7, Float = 0F, Double = 3.5, Bytes = ByteString.CopyFromUtf8("attic"), SLong = -1 };
      ShowBox(scalar, ScalarValueBox.Parser);
      var repeated = new RepeatedValueBox { Bools = new RepeatedBoolBox(), Ints = new RepeatedIntBox { Values = { 1, -2, 300 } }, ComparerId = 5 };
      ShowBox(repeated, RepeatedValueBox.Parser);
    }

    /// <summary>
    /// Two vehicles and six orders: pickup x, pickup y, delivery x, delivery y, ready time, demand.
    /// </summary>
    public static PickupDeliveryScenario CreateScenario() {
      // The fifth column also sets the due times: pickups are due 40 after it and deliveries 80
      // after it. For example, order 1 (ready 5) must be picked up by 45 and delivered by 85.
      double[,] orders = {
        { 5, 10, 20, 30, 5, 3 }, { 40, 12, 10, 50, 20, 4 }, { 25, 45, 55, 5, 40, 2 },
        { 50, 50, 8, 8, 60, 5 }, { 12, 35, 30, 20, 80, 3 }, { 33, 3, 45, 40, 95, 6 }
      };
      var scenario = new PickupDeliveryScenario();
      scenario.VehicleDueTimesParameter.Value = new DoubleArray(new double[] { 150, 200 });
      scenario.VehicleCapacitiesParameter.Value = new DoubleArray(new double[] { 10, 10 });
      scenario.OrderGenerator = new OrderGenerator(Enumerable.Range(0, orders.GetLength(0)).Select(i => new Order() {
        Name = "Order " + (i + 1), PickupXCoord = orders[i, 0], PickupYCoord = orders[i, 1],
        DeliveryXCoord = orders[i, 2], DeliveryYCoord = orders[i, 3], Demand = orders[i, 5],
        PickupReadyTime = orders[i, 4], PickupDueTime = orders[i, 4] + 40, PickupServiceTime = 2,
        DeliveryReadyTime = orders[i, 4], DeliveryDueTime = orders[i, 4] + 80, DeliveryServiceTime = 2
      }));
      return scenario;
    }

    /// <summary>
    /// The host's part: three static instances, each the orders known at the simulation's time and
    /// samples of its own, and a Hive optimization that runs one local search on each.
    /// </summary>
    public static HiveOnlineAlgorithm CreateOptimization(PickupDeliverySimulation simulation, out DynamicPDProblemInstance instance) {
      PickupDeliveryScenario scenario = CreateScenario();
      var model = new HistoricalForecastModel();
      model.SetScenario(scenario);
      var random = new SeededRandom(7);
      // Only released orders are known. At time 30 that is order 1 (ready 5) and order 2 (ready
      // 20); the other four are not passed as known.
      var known = scenario.OrderGenerator.Orders.Where(o => o.PickupReadyTime <= simulation.Time).ToList();
      int vehicles = scenario.VehicleDueTimesParameter.Value.Length;
      var optimization = new HiveOnlineAlgorithm();
      optimization.BundleParameter.Value.Value = 2;
      optimization.NumberOfThreadsParameter.Value.Value = 3;
      instance = new DynamicPDProblemInstance();
      // k is both the key of the static instance and the seed of its LocalSearch, so the three
      // searches run with seeds 1, 2 and 3.
      for (int k = 1; k <= 3; k++) {
        var staticInstance = new DynPDPProblemInstance(scenario, simulation, known, model.SampleOrders(simulation.Time, random));
        instance.SetStaticInstance(k, staticInstance);
        int n = staticInstance.Orders.Count;
        var start = new PotvinEncoding();
        for (int t = 0; t < vehicles; t++) {
          // The start plan is round-robin: order i goes to vehicle i mod vehicles, with pickup
          // stop i+1 followed directly by delivery stop i+1+n. With 2 vehicles and n = 4, the
          // tours are 1 5 3 7 and 2 6 4 8.
          start.Tours.Add(Enumerable.Range(0, n).Where(i => i % vehicles == t).SelectMany(i => new[] { i + 1, i + 1 + n }).ToList());
        }
        optimization.ExecutingAlgorithmsParameter.Value.Add(new LocalSearch(new VehicleRoutingProblem() { ProblemInstance = staticInstance }, start, k));
      }
      return optimization;
    }

    private static void ShowOptimization() {
      var simulation = new PickupDeliverySimulation() { Time = 30 };
      HiveOnlineAlgorithm optimization = CreateOptimization(simulation, out DynamicPDProblemInstance instance);
      // Optimize stores this simulation before it runs, and the code below reads the results by
      // name from this same simulation's Results.
      optimization.Optimize(simulation, instance, new PickupDeliveryOptimization.ChangeInformation());
      var results = simulation.Results;
      Console.WriteLine("ExecutionTime: {0} ticks, TransferTime: {1} ticks", ((DoubleValue)results["ExecutionTime"].Value).Value, ((DoubleValue)results["TransferTime"].Value).Value);
      var table = (DataTable)results["ScenarioQuality"].Value;
      foreach (string row in new[] { "Qualities", "ImmediateCosts" }) {
        Console.WriteLine("{0}: {1}", row, string.Join(", ", table.Rows[row].Values.Select(v => v.ToString("F2"))));
      }
      Console.WriteLine("ScenarioQualityHistory: {0} tables", ((DataTableHistory)results["ScenarioQualityHistory"].Value).Count);
      var plan = (VRPSolution)results["DistinguishedPlan"].Value;
      // Each tour prints as its stop numbers in the numbering built in CreateOptimization, and
      // tours are separated by bars.
      var tours = ((PotvinEncoding)plan.Solution).Tours.Select(tour => string.Join(" ", tour));
      Console.WriteLine("Distinguished plan: quality {0:F2}, tours {1}", plan.Quality.Value, string.Join(" | ", tours));
    }

    private static void ShowBox<T>(T box, MessageParser<T> parser) where T : IMessage<T> {
      byte[] bytes = box.ToByteArray();
      T parsed = parser.ParseFrom(bytes);
      // Generated protobuf messages compare field values in Equals, so True means the round trip
      // kept every field.
      Console.WriteLine("{0}: {1} bytes, {2}, parsed copy equals original: {3}", typeof(T).Name, bytes.Length, parsed, parsed.Equals(box));
    }
  }
}
