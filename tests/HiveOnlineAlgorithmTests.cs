/*
 * Runs HiveOnlineAlgorithm, built by Example.Program.CreateOptimization, against a pickup and
 * delivery simulation, checking the algorithms that come back, the results written to the
 * simulation and a deep clone. The second class reaches protected helpers through a subclass and a
 * private one through reflection to test retries, transfer-time sums and the restart of a failing
 * search.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using HeuristicLab.Algorithms.LocalSearch;
using HeuristicLab.Analysis;
using HeuristicLab.Clients.Hive;
using HeuristicLab.Common;
using HeuristicLab.Data;
using HeuristicLab.Optimization;
using HeuristicLab.PDPSimulation;
using HeuristicLab.PDPSimulation.Optimizers.Hybrid;
using HeuristicLab.Problems.VehicleRouting;
using HeuristicLab.Problems.VehicleRouting.Encodings.Potvin;
using Xunit;

namespace Tests {
  public class HiveOnlineAlgorithmTests {
    /// <summary>
    /// Reads a named result as a DoubleValue, here the execution and transfer times.
    /// </summary>
    private static double Ticks(ResultCollection results, string name) {
      return ((DoubleValue)results[name].Value).Value;
    }

    [Fact]
    public void OptimizationRunsOnHive() {
      var simulation = new PickupDeliverySimulation() { Time = 30 };
      HiveOnlineAlgorithm optimization = Example.Program.CreateOptimization(simulation, out DynamicPDProblemInstance instance);
      // Copied before Optimize so the algorithms that come back can be compared by identity with
      // those sent.
      var uploaded = optimization.ExecutingAlgorithmsParameter.Value.ToList();
      foreach (var staticInstance in instance.StaticInstances.Values) staticInstance.TardinessPenalty.Value = 1;

      Assert.True(optimization.Optimize(simulation, instance, new PickupDeliveryOptimization.ChangeInformation()));
      var algorithms = optimization.ExecutingAlgorithmsParameter.Value;
      // Static instances are keyed 1 to 3 and the executing algorithms indexed 0 to 2, so instance
      // k pairs with algorithm k - 1.
      for (int k = 1; k <= 3; k++) {
        // Each returned algorithm is a new object, yet it ran at least MaxIterations and its
        // problem is the local static instance, whose penalty set to 1 above is kept.
        Assert.NotSame(uploaded[k - 1], algorithms[k - 1]);
        Assert.True(((IntValue)algorithms[k - 1].Results["Iterations"].Value).Value >= optimization.MaxIterationsParameter.Value.Value);
        Assert.Same(instance.StaticInstances[k], ((VehicleRoutingProblem)algorithms[k - 1].Problem).ProblemInstance);
        Assert.Same(simulation, instance.StaticInstances[k].Simulation);
        Assert.Equal(1, instance.StaticInstances[k].TardinessPenalty.Value);
      }
      var results = simulation.Results;
      var table = (DataTable)results["ScenarioQuality"].Value;
      foreach (DataRow row in table.Rows.Values) {
        // Every row of the scenario quality table has five values, starting and ending with 0.
        Assert.Equal(5, row.Values.Count);
        Assert.Equal(0, row.Values.First());
        Assert.Equal(0, row.Values.Last());
      }
      var qualities = table.Rows["Qualities"].Values;
      Assert.Equal(qualities.OrderBy(q => q), qualities.Skip(1).Take(3).Prepend(0).Append(0).OrderBy(q => q));
      // The distinguished plan's quality is the second value of the Qualities row.
      Assert.Equal(qualities[1], ((VRPSolution)results["DistinguishedPlan"].Value).Quality.Value);
      double executionTime = Ticks(results, "ExecutionTime"), transferTime = Ticks(results, "TransferTime");
      Assert.True(executionTime > 0 && transferTime > 0);

      // A second run adds to both times and appends a second table to the history.
      optimization.Optimize(simulation, instance, new PickupDeliveryOptimization.ChangeInformation());
      Assert.True(Ticks(results, "ExecutionTime") > executionTime);
      Assert.True(Ticks(results, "TransferTime") > transferTime);
      Assert.Equal(2, ((DataTableHistory)results["ScenarioQualityHistory"].Value).Count);
    }

    [Fact]
    public void ConfiguredOptimizationClonesDeep() {
      HiveOnlineAlgorithm optimization = Example.Program.CreateOptimization(new PickupDeliverySimulation() { Time = 30 }, out _);
      var copy = (HiveOnlineAlgorithm)optimization.Clone();
      Assert.Equal(2, copy.BundleParameter.Value.Value);
      Assert.NotSame(optimization.BundleParameter.Value, copy.BundleParameter.Value);
      var instances = optimization.ExecutingAlgorithmsParameter.Value.Select(a => (DynPDPProblemInstance)((VehicleRoutingProblem)a.Problem).ProblemInstance).ToList();
      var copies = copy.ExecutingAlgorithmsParameter.Value.Select(a => (DynPDPProblemInstance)((VehicleRoutingProblem)a.Problem).ProblemInstance).ToList();
      Assert.Equal(3, copies.Count);
      // No cloned instance is an original, yet objects shared before cloning stay shared: the
      // copies use one scenario and the same first order.
      Assert.All(copies, c => Assert.DoesNotContain(c, instances));
      Assert.NotSame(instances[0].Scenario, copies[0].Scenario);
      Assert.Same(copies[0].Scenario, copies[2].Scenario);
      Assert.Same(copies[0].Orders[0], copies[1].Orders[0]);
    }
  }

  public class HiveRuleTests {
    /// <summary>
    /// Makes the protected TryAndRepeat and ExecuteOnHive callable from the tests.
    /// </summary>
    private class ExposedHiveOnlineAlgorithm : HiveOnlineAlgorithm {
      public static void Repeat(Action action, int repetitions) {
        TryAndRepeat(action, repetitions);
      }
      public ExecutionResult Execute(IDictionary<int, IAlgorithm> algorithms) {
        return ExecuteOnHive(algorithms);
      }
    }

    /// <summary>
    /// Throws on its first start and runs normally after; the static counter is shared by every
    /// instance and clone, and Interlocked keeps it exact if starts run on several threads.
    /// </summary>
    private class FailingOnceSearch : LocalSearch {
      public static int Starts;
      public FailingOnceSearch(VehicleRoutingProblem problem, PotvinEncoding solution) : base(problem, solution, 1) { }
      private FailingOnceSearch(FailingOnceSearch original, Cloner cloner) : base(original, cloner) { }
      public override IDeepCloneable Clone(Cloner cloner) {
        return new FailingOnceSearch(this, cloner);
      }
      public override void Start() {
        if (Interlocked.Increment(ref Starts) == 1) throw new InvalidOperationException();
        base.Start();
      }
    }

    [Fact]
    public void TryAndRepeatWrapsTheLastFailure() {
      int attempts = 0;
      // One repetition means two attempts; the last failure comes back as the inner exception of a
      // HiveException.
      var e = Assert.Throws<HiveException>(() => ExposedHiveOnlineAlgorithm.Repeat(() => { attempts++; throw new InvalidOperationException(); }, 1));
      Assert.Equal(2, attempts);
      Assert.IsType<InvalidOperationException>(e.InnerException);
    }

    [Fact]
    public void TransferTimeSumsTransfersToTheNextCalculationOrEnd() {
      var start = new DateTime(2026, 1, 1);
      // Expect 4 s in ticks (10,000,000 per second): 3 s from the transfer at 0 to the calculation
      // at 3 plus 1 s from the transfer at 6 to the finish at 7, while the transfer at 9 has no
      // later entry and adds nothing.
      var log = new[] { (TaskState.Transferring, 0), (TaskState.Calculating, 3), (TaskState.Failed, 5), (TaskState.Transferring, 6), (TaskState.Finished, 7), (TaskState.Transferring, 9) }
        .Select(s => new StateLog() { State = s.Item1, DateTime = start.AddSeconds(s.Item2) }).ToList();
      // GetTransferTime is a private instance method, so it is reached by reflection.
      MethodInfo getTransferTime = typeof(HiveOnlineAlgorithm).GetMethod("GetTransferTime", BindingFlags.NonPublic | BindingFlags.Instance);
      Assert.Equal(40000000L, getTransferTime.Invoke(new HiveOnlineAlgorithm(), new object[] { log }));
    }

    [Fact]
    public void FailedTaskIsRestarted() {
      HiveOnlineAlgorithm configured = Example.Program.CreateOptimization(new PickupDeliverySimulation(), out _);
      var solution = new PotvinEncoding();
      solution.Tours.Add(new List<int>());
      var search = new FailingOnceSearch((VehicleRoutingProblem)configured.ExecutingAlgorithmsParameter.Value[0].Problem, solution);
      var result = new ExposedHiveOnlineAlgorithm().Execute(new Dictionary<int, IAlgorithm>() { { 1, search } });
      // Two starts: the failed first one and the restart, which then ran to completion.
      Assert.Equal(2, FailingOnceSearch.Starts);
      IAlgorithm finished = Assert.Single(result.Algorithms.Values);
      Assert.True(((IntValue)finished.Results["Iterations"].Value).Value >= 1000);
    }
  }
}
