/*
 * Runs the online optimization step by sending the currently executing algorithms to a Hive
 * cluster, waiting for them to finish and feeding the returned algorithms back into the dynamic
 * problem. PerformOptimization keys the algorithms by one-based position and calls ExecuteOnHive.
 * ExecuteOnHive packs them into tasks of up to Bundle algorithms each, uploads one job, polls
 * until every task finishes while restarting failed or stalled tasks, downloads results through
 * RetrieveResultsFromHive and finally renames the job. Execution and transfer ticks are summed
 * into run results. The returned plans are then ranked, costed by simulating immediate actions in
 * PerformPlanAnalysis, and handed to the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using HeuristicLab.Clients.Hive;
using HeuristicLab.Common;
using HeuristicLab.Core;
using HeuristicLab.Data;
using HeuristicLab.Optimization;
using HeuristicLab.Parameters;
using HeuristicLab.Persistence.Default.CompositeSerializers.Storable;
using HeuristicLab.Problems.VehicleRouting;
using HeuristicLab.Problems.VehicleRouting.Encodings.Potvin;
using HeuristicLab.Random;
using HeuristicLab.Analysis;

namespace HeuristicLab.PDPSimulation.Optimizers.Hybrid {
  [StorableClass]
  [Item("HiveOnlineAlgorithm", "An online algorithm optimization running on HIVE.")]
  public class HiveOnlineAlgorithm : OnlineAlgorithm {
    /// <summary>
    /// Number of algorithms packed into one Hive task; it also feeds CoresNeeded through Math.Min
    /// with maxCores.
    /// </summary>
    public IValueParameter<IntValue> BundleParameter {
      get { return (IValueParameter<IntValue>)Parameters["Bundle"]; }
    }

    /// <summary>
    /// Copied verbatim into the job's ResourceNames when the job is created.
    /// </summary>
    public IValueParameter<StringValue> ResourcesParameter {
      get { return (IValueParameter<StringValue>)Parameters["Resources"]; }
    }

    /// <summary>
    /// Assigned to every task of the job as its Hive priority.
    /// </summary>
    public IValueParameter<IntValue> PriorityParameter {
      get { return (IValueParameter<IntValue>)Parameters["Priority"]; }
    }

    public HiveOnlineAlgorithm() {
      Parameters.Add(new ValueParameter<IntValue>("Bundle", "The number of bundled calculations.", new IntValue(5)));
      Parameters.Add(new ValueParameter<StringValue>("Resources", "The resources used.", new StringValue("ExampleGroup")));
      Parameters.Add(new ValueParameter<IntValue>("Priority", "The priority of the created tasks.", new IntValue(2)));
    }

    [StorableConstructor]
    protected HiveOnlineAlgorithm(bool deserializing) : base(deserializing) { }

    protected HiveOnlineAlgorithm(HiveOnlineAlgorithm original, Cloner cloner)
      : base(original, cloner) { }

    public override IDeepCloneable Clone(Cloner cloner) {
      return new HiveOnlineAlgorithm(this, cloner);
    }

    /// <summary>
    /// Older serialized instances may lack Priority; adding the default here lets
    /// PriorityParameter, which indexes Parameters["Priority"], find an entry.
    /// </summary>
    [StorableHook(HookType.AfterDeserialization)]
    private void AfterDeserializationHook() {
      if (!Parameters.ContainsKey("Priority")) {
        Parameters.Add(new ValueParameter<IntValue>("Priority", "The priority of the created tasks.", new IntValue(2)));
      }
    }
    
    /// <summary>
    /// The Guid suffix gives each upload a distinct job name. Automatic refresh is off because
    /// ExecuteOnHive polls the service itself.
    /// </summary>
    private RefreshableJob CreateJob(string resources) {
      Job job = new Job();
      job.Name = "OnlineOptimization Run " + Guid.NewGuid();
      job.DateCreated = DateTime.Now;
      job.ResourceNames = resources;
      job.IsPrivileged = true;
      return new RefreshableJob(job) { RefreshAutomatically = false, IsDownloadable = false };
    }

    /// <summary>
    /// Pairs a downloaded task with the execution time and state log reported by its lightweight
    /// task, so timings can be summed after download.
    /// </summary>
    private struct TaskResult {
      public OnlineAlgorithmTask Task { get; set; }
      public TimeSpan ExecutionTime { get; set; }
      public List<StateLog> StateLog { get; set; }
    }

    /// <summary>
    /// Both times are tick counts summed over all tasks of one job.
    /// </summary>
    public struct ExecutionResult {
      public long ExecutionTime;
      public long TransferTime;

      public ItemDictionary<IntValue, IAlgorithm> Algorithms { get; set; }
    }

    /// <summary>
    /// Downloads every task's data with at most 8 concurrent calls and deserializes it. The list is
    /// locked because the parallel workers add to it at the same time. A missing or null task
    /// raises an exception, so the TryAndRepeat caller downloads everything again.
    /// </summary>
    private TaskResult[] RetrieveResultsFromHive(Guid jobGuid, int jobCount) {
      Job job = HiveServiceLocator.Instance.CallHiveService(s => s.GetJob(jobGuid));
      List<LightweightTask> jobTasks = HiveServiceLocator.Instance.CallHiveService(s => s.GetLightweightJobTasks(job.Id));
      List<TaskResult> allHiveTasks = new List<TaskResult>();
      ParallelOptions options = new ParallelOptions();
      options.MaxDegreeOfParallelism = 8;
      Parallel.ForEach(jobTasks, options, delegate (LightweightTask task) {
        TaskData td = HiveServiceLocator.Instance.CallHiveService(s => s.GetTaskData(task.Id));          
        OnlineAlgorithmTask hiveTask = PersistenceUtil.Deserialize<OnlineAlgorithmTask>(td.Data);
        lock (allHiveTasks) {
          allHiveTasks.Add(new TaskResult() { Task = hiveTask, ExecutionTime = task.ExecutionTime, StateLog = task.StateLog});
        }
      });
      if (allHiveTasks.Count != jobCount || allHiveTasks.Exists(t => t.Task == null)) {
        throw new ArgumentNullException();
      }
      return allHiveTasks.ToArray();
    }

    /// <summary>
    /// Runs the action until it succeeds, pausing 5 seconds after each failure. A limit of n allows
    /// n+1 attempts; with n=2 the third failure throws a HiveException. The default -1 only moves
    /// further from zero, so it retries without end.
    /// </summary>
    protected static void TryAndRepeat(Action action, int repetitions = -1) {
      while (true) {
        try {
          action();
          return;
        } catch (Exception e) {
          if (repetitions == 0) throw new HiveException("A HIVE error occurred", e);
          repetitions--;
          Thread.Sleep(5000);
        }
      }
    }

    private static int maxCores = 4;

    /// <summary>
    /// Sums the ticks from each Transferring entry to the next Calculating or Finished entry. For
    /// example, Calculating 3 seconds after Transferring adds 30,000,000 ticks. Resetting preTime
    /// makes a later Calculating entry without a new Transferring add nothing, and a trailing
    /// Transferring entry is ignored.
    /// </summary>
    private long GetTransferTime(List<StateLog> stateLog) {
      long transferTime = 0;
      DateTime preTime = DateTime.MinValue;
      foreach (StateLog s in stateLog) {
        if (s.State == TaskState.Transferring) {
          preTime = s.DateTime;
        } else if ((s.State == TaskState.Calculating || s.State == TaskState.Finished) && preTime != DateTime.MinValue) {
          transferTime += s.DateTime.Ticks - preTime.Ticks;
          preTime = DateTime.MinValue;
        }
      }
      return transferTime;
    }

    /// <summary>
    /// Does not remove the job; it only prefixes its name with "Finished_" and updates it on the
    /// server.
    /// </summary>
    private void DeleteJob(Guid jobId) {
      Job job = HiveServiceLocator.Instance.CallHiveService(s => s.GetJob(jobId));
      job.Name = "Finished_" + job.Name;
      HiveServiceLocator.Instance.CallHiveService(s=>s.UpdateJob(job));
    }

    protected ExecutionResult ExecuteOnHive(IDictionary<int, IAlgorithm> algorithms) {
      int bundle = BundleParameter.Value.Value;
      string resource = ResourcesParameter.Value.Value;
      string iterationsName = IterationsNameParameter.Value.Value;
      int maxIterations = MaxIterationsParameter.Value.Value;

      // A task shown as Calculating for 2 hours or more counts as stalled and is restarted.
      TimeSpan timeout = new TimeSpan(2, 0, 0);      
      int maxTries = 10;
      int errorCount = 0;
      int maxErrorsForResubmit = 5;
      int resubmitCount = 0;

      var job = CreateJob(resource);
     
      OnlineAlgorithmTask task = null;
      ItemDictionary<IntValue, IAlgorithm> data = null;
      int count = 0;
      int taskCount = 0;
      // Starts a new task whenever count is a multiple of bundle, so Bundle must be at least 1.
      // For example, 12 algorithms with bundle 5 give tasks of 5, 5 and 2 algorithms, and
      // taskCount is 3.
      foreach (int i in algorithms.Keys) {
        if (task == null || count % bundle == 0) {
          data = new ItemDictionary<IntValue, IAlgorithm>();
          task = new OnlineAlgorithmTask(data, maxIterations, iterationsName);
          var hiveTask = new HiveTask(task, false);
          // With the default bundle of 5 this requests 4 cores.
          hiveTask.Task.CoresNeeded = Math.Min(maxCores, bundle);
          hiveTask.Task.Priority = PriorityParameter.Value.Value;
          job.HiveTasks.Add(hiveTask);
          taskCount++;
        }
        data.Add(new IntValue(i), algorithms[i]);
        count++;
      }

      // If an upload fails after the job got an Id, that job is renamed and the Id reset, so the
      // next attempt starts a fresh job. An upload that leaves the Id empty also counts as a
      // failure.
      TryAndRepeat(() => {
        try {
          HiveClient.Instance.UploadJob(job, new CancellationToken());
        } catch (Exception e) {
          if (job.Id != Guid.Empty) {
            TryAndRepeat(() => DeleteJob(job.Id), maxTries);
          }                        
          job.Id = Guid.Empty;
          throw e;
        }        
        if (job.Id == Guid.Empty) throw new ArgumentNullException();
      }, maxTries);

      try {
        Job executingJob = null;
        TaskResult[] finishedTasks = null;
        System.Random random = new System.Random();
        // Polls every 10 to 15 seconds; the random part spreads requests. Task states are only
        // inspected when the server reports all taskCount tasks. A count mismatch or a service
        // exception raises errorCount, and a full read resets it.
        while (executingJob == null || executingJob.FinishedCount != taskCount) {
          Thread.Sleep(10000 + random.Next(0, 5000));
          try {
            executingJob = HiveServiceLocator.Instance.CallHiveService(s => s.GetJob(job.Id));
            List<LightweightTask> tasks = HiveServiceLocator.Instance.CallHiveService(s => s.GetLightweightJobTasks(executingJob.Id));
            if (tasks.Count == taskCount) {
              foreach (var t in tasks) {
                if (t.State == TaskState.Failed) {
                  HiveServiceLocator.Instance.CallHiveService(s => s.RestartTask(t.Id));
                  resubmitCount++;
                } else if (t.CurrentStateLog.State == TaskState.Calculating && DateTime.Now - t.CurrentStateLog.DateTime >= timeout) {
                  HiveServiceLocator.Instance.CallHiveService(s => s.RestartTask(t.Id));
                  resubmitCount++;
                }
              }
              errorCount = 0;
            } else {
              errorCount++;
            }
          } catch (Exception) {
            errorCount++;
          }
          // resubmitCount is never reset, so 5 restarts in total abort the job. The exception
          // below then reaches PerformOptimization's unlimited retry, which uploads a new job.
          if (resubmitCount >= maxErrorsForResubmit || errorCount >= maxTries) {
            break;
          }
        }
        if (resubmitCount >= maxErrorsForResubmit || errorCount >= maxTries) {
          throw new Exception("Hive execution failed");
        }

        TryAndRepeat(()=>finishedTasks = RetrieveResultsFromHive(job.Id, taskCount), maxTries);

        ExecutionResult executionResult = new ExecutionResult();
        ItemDictionary<IntValue, IAlgorithm> algs = new ItemDictionary<IntValue, IAlgorithm>();
        // Each algorithm sits in exactly one task, so keys do not collide. Clearing the task's
        // items afterwards drops its references to the merged algorithms.
        foreach (TaskResult t in finishedTasks) {
          foreach (var d in t.Task.Item) {
            algs.Add(d.Key, d.Value);
          }
          executionResult.ExecutionTime += t.ExecutionTime.Ticks;
          executionResult.TransferTime += GetTransferTime(t.StateLog);
          t.Task.Item.Clear();
        }
        executionResult.Algorithms = algs;

        return executionResult;
      } finally {        
        // Runs on success and on failure. Exceptions are swallowed so cleanup never replaces the
        // returned result or the original exception.
        try {
          if (job.Id != Guid.Empty) {
            TryAndRepeat(() => DeleteJob(job.Id), maxTries);
          }
          job.HiveTasks.Clear();
          job.HiveTasks = null;
        } catch (Exception) { }
      }
    }

    /// <summary>
    /// Keys are one-based list positions and are turned back into indexes with -1 below. The
    /// TryAndRepeat here has no limit, so a failed Hive run is repeated until one succeeds.
    /// </summary>
    protected override bool PerformOptimization(DynamicPDProblemInstance instance, PickupDeliveryOptimization.ChangeInformation changeInformation) {    
      ExecutionResult finishedTasks = new ExecutionResult();
      TryAndRepeat(() =>  finishedTasks = ExecuteOnHive(ExecutingAlgorithmsParameter.Value.ToDictionary(x => ExecutingAlgorithmsParameter.Value.IndexOf(x)+1)));

      ResultCollection results = this.GetResults();
      // Both results are created together on the first call and accumulate tick totals across all
      // later calls.
      if (!results.ContainsKey("ExecutionTime")) {
        results.Add(new Result("ExecutionTime", new DoubleValue(0)));
        results.Add(new Result("TransferTime", new DoubleValue(0)));
      }
      DoubleValue execTime = results["ExecutionTime"].Value as DoubleValue;
      execTime.Value += finishedTasks.ExecutionTime;
      DoubleValue transTime = results["TransferTime"].Value as DoubleValue;
      transTime.Value += finishedTasks.TransferTime;
      var plans = new Dictionary<int, VRPSolution>();
      // Each local algorithm is stopped and replaced by its returned copy. Its problem instance is
      // re-linked to this simulation and registered as the static instance for that key before its
      // plan is read.
      foreach (var alg in finishedTasks.Algorithms) {              
        StopAlgorithm(ExecutingAlgorithmsParameter.Value[alg.Key.Value - 1]);
        ExecutingAlgorithmsParameter.Value[alg.Key.Value - 1] = alg.Value;
        DynPDPProblemInstance singleInstance = ((alg.Value.Problem as VehicleRoutingProblem).ProblemInstance as DynPDPProblemInstance);
        singleInstance.Simulation = this.simulation;
        instance.SetStaticInstance(alg.Key.Value, singleInstance);
        plans[alg.Key.Value] = GetPlan(alg.Value.Results);               
      }
      // The chosen plan returned here is discarded; the method always reports true.
      ExecuteDistinguishedPlan(instance, plans);
      return true;
    }

    protected override VRPSolution ExecuteDistinguishedPlan(DynamicPDProblemInstance instance, IDictionary<int, VRPSolution> plans) {
      // The quality ordering is used only for the analysis; the base class receives the unordered
      // dictionary.
      IOrderedEnumerable<KeyValuePair<int, VRPSolution>> orderedPlans = plans.OrderBy(q => q.Value.Quality.Value);      
      PerformPlanAnalysis(instance, orderedPlans);
      return base.ExecuteDistinguishedPlan(instance, plans);
    }

    /// <summary>
    /// Creates the ScenarioQuality table, with two column rows, and its history on the first call,
    /// and reuses them afterwards. Both rows are rebuilt per call: a leading 0, one value per plan
    /// in the given order, then a trailing 0.
    /// </summary>
    protected void PerformPlanAnalysis(DynamicPDProblemInstance instance, IEnumerable<KeyValuePair<int, VRPSolution>> plans) {
      ResultCollection results = this.GetResults();      
      DataTable dataTable;
      DataRow yrow;
      DataTableHistory history;
      if (!results.ContainsKey("ScenarioQuality")) {
        dataTable = new DataTable("ScenarioQuality");
        yrow = new DataRow("Qualities");
        yrow.VisualProperties.ChartType = DataRowVisualProperties.DataRowChartType.Columns;
        dataTable.Rows.Add(yrow);
        yrow = new DataRow("ImmediateCosts");
        yrow.VisualProperties.ChartType = DataRowVisualProperties.DataRowChartType.Columns;
        dataTable.Rows.Add(yrow);
        results.Add(new Result("ScenarioQuality", dataTable));
        history = new DataTableHistory();
        results.Add(new Result("ScenarioQualityHistory", history));
      } else {
        dataTable = results["ScenarioQuality"].Value as DataTable;
        history = results["ScenarioQualityHistory"].Value as DataTableHistory;
      }
      DataRow row = dataTable.Rows["Qualities"];
      row.Values.Clear();
      row.Values.Add(0);
      DataRow row2 = dataTable.Rows["ImmediateCosts"];
      row2.Values.Clear();
      row2.Values.Add(0);


      foreach (var plan in plans) {
        row.Values.Add(plan.Value.Quality.Value);
        DynPDPProblemInstance origInst = instance.StaticInstances[plan.Key];
        // The clone receives the scenario's overload, tardiness and pickup-violation penalties
        // before the plan's immediate actions are costed.
        DynPDPProblemInstance inst = origInst.ShallowClone();
        var scen = inst.Scenario;
        inst.OverloadPenalty.Value = scen.OverloadPenaltyParameter.Value.Value;
        inst.TardinessPenalty.Value = scen.TardinessPenaltyParameter.Value.Value;
        inst.PickupViolationPenalty.Value = scen.PickupViolationPenaltyParameter.Value.Value;
        double cost = RegretHiveOnlineAlgorithm.PerformImmediateActions(plan.Value.Solution as PotvinEncoding, inst, inst,
                                                  GetRevealedSamples(instance, plan.Key),
                                                  GetNextRevealedSample(instance, NumberOfThreadsParameter.Value.Value));
        row2.Values.Add(cost);
      }
      row.Values.Add(0);
      row2.Values.Add(0);     
      // A clone is stored because the rows are cleared on the next call. Adding the table itself
      // would let later calls overwrite earlier history entries.
      history.Add(dataTable.Clone() as DataTable);
    }    
  }
}
