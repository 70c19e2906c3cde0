// Stand-in for the Hive client and server, which hand tasks to other machines: a plain in-process
// server whose slaves are threads. Upload gives the job and its tasks ids and runs each task on
// its own thread; tasks are handed over as deep copies. The Hive server itself is not rebuilt.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using HeuristicLab.Common;
using HeuristicLab.Core;

namespace HeuristicLab.Clients.Hive {
  /// <summary>
  /// This stub has only four states, unlike HeuristicLab Hive, whose TaskState also includes
  /// Offline, Waiting, Paused and Aborted.
  /// </summary>
  public enum TaskState { Transferring, Calculating, Finished, Failed }

  public class StateLog {
    public TaskState State { get; set; }
    public DateTime DateTime { get; set; }
  }

  public class Task {
    public int CoresNeeded { get; set; }
    public int Priority { get; set; }
  }

  public abstract class ItemTask : Item {
    public IItem Item { get; private set; }
    protected ItemTask(IItem item) {
      Item = item;
    }
    protected ItemTask(bool deserializing) : base(deserializing) { }
    protected ItemTask(ItemTask original, Cloner cloner) : base(original, cloner) {
      Item = cloner.Clone(original.Item);
    }
    public abstract void Start();
  }

  public class HiveTask {
    public ItemTask ItemTask { get; private set; }
    public Task Task { get; private set; } = new Task();
    /// <summary>
    /// The autoCreateChildHiveTasks argument is ignored here, so no child tasks are built.
    /// HeuristicLab's HiveTask uses it to create child tasks for the item task's children.
    /// </summary>
    public HiveTask(ItemTask itemTask, bool autoCreateChildHiveTasks) {
      ItemTask = itemTask;
    }
  }

  public class Job {
    public Guid Id { get; set; }
    public string Name { get; set; }
    public DateTime DateCreated { get; set; }
    public string ResourceNames { get; set; }
    public bool IsPrivileged { get; set; }
    public int FinishedCount { get; set; }
  }

  public class RefreshableJob {
    public Job Job { get; private set; }
    public bool RefreshAutomatically { get; set; }
    public bool IsDownloadable { get; set; }
    public List<HiveTask> HiveTasks { get; set; } = new List<HiveTask>();
    public Guid Id { get => Job.Id; set => Job.Id = value; }
    public RefreshableJob(Job job) {
      Job = job;
    }
  }

  public class LightweightTask {
    public Guid Id { get; set; }
    public TimeSpan ExecutionTime { get; set; }
    public List<StateLog> StateLog { get; set; }
    public StateLog CurrentStateLog => StateLog.LastOrDefault();
    public TaskState State => CurrentStateLog.State;
  }

  public class TaskData {
    public byte[] Data { get; set; }
  }

  public class HiveException : Exception {
    public HiveException(string message, Exception innerException) : base(message, innerException) { }
  }

  /// <summary>Hands an object over as a deep copy made through the Cloner, kept behind an id.</summary>
  public static class PersistenceUtil {
    private static readonly Dictionary<Guid, IDeepCloneable> stored = new Dictionary<Guid, IDeepCloneable>();

    /// <summary>
    /// The returned bytes are only a Guid that keys a clone kept in memory. HeuristicLab's
    /// PersistenceUtil instead writes the whole object graph into the bytes.
    /// </summary>
    public static byte[] Serialize(IDeepCloneable obj) {
      Guid id = Guid.NewGuid();
      lock (stored) stored[id] = new Cloner().Clone(obj);
      return id.ToByteArray();
    }

    public static T Deserialize<T>(byte[] data) where T : class, IDeepCloneable {
      IDeepCloneable obj;
      lock (stored) obj = stored[new Guid(data)];
      return new Cloner().Clone(obj) as T;
    }
  }

  public class HiveClient {
    public static HiveClient Instance { get; } = new HiveClient();

    public void UploadJob(RefreshableJob refreshableJob, CancellationToken cancellationToken) {
      refreshableJob.Id = Guid.NewGuid();
      HiveServiceLocator.Instance.CallHiveService(s => s.AddJob(refreshableJob.Job, refreshableJob.HiveTasks.Select(t => t.ItemTask)));
    }
  }

  public class HiveServiceLocator {
    public static HiveServiceLocator Instance { get; } = new HiveServiceLocator();
    private readonly HiveService service = new HiveService();

    public T CallHiveService<T>(Func<HiveService, T> call) {
      return call(service);
    }

    public void CallHiveService(Action<HiveService> call) {
      call(service);
    }
  }

  /// <summary>The server: jobs, and tasks that each run on a thread of their own as a slave would.</summary>
  public class HiveService {
    private class ServerTask {
      public Guid JobId;
      public byte[] Data;
      public TimeSpan ExecutionTime;
      public readonly List<StateLog> Log = new List<StateLog>();
    }

    private readonly Dictionary<Guid, Job> jobs = new Dictionary<Guid, Job>();
    private readonly Dictionary<Guid, ServerTask> tasks = new Dictionary<Guid, ServerTask>();

    internal void AddJob(Job job, IEnumerable<ItemTask> itemTasks) {
      lock (this) {
        jobs[job.Id] = job;
        foreach (ItemTask itemTask in itemTasks) {
          Guid id = Guid.NewGuid();
          tasks[id] = new ServerTask { JobId = job.Id, Data = PersistenceUtil.Serialize(itemTask) };
          RestartTask(id);
        }
      }
    }

    public Job GetJob(Guid jobId) {
      lock (this) {
        Job job = jobs[jobId];
        job.FinishedCount = tasks.Values.Count(t => t.JobId == jobId && t.Log.Last().State == TaskState.Finished);
        return job;
      }
    }

    public List<LightweightTask> GetLightweightJobTasks(Guid jobId) {
      lock (this) {
        return tasks.Where(t => t.Value.JobId == jobId)
          .Select(t => new LightweightTask { Id = t.Key, ExecutionTime = t.Value.ExecutionTime, StateLog = t.Value.Log.ToList() }).ToList();
      }
    }

    public TaskData GetTaskData(Guid taskId) {
      lock (this) return new TaskData { Data = tasks[taskId].Data };
    }

    public void UpdateJob(Job job) {
      lock (this) jobs[job.Id] = job;
    }

    /// <summary>Runs the task from the data it was uploaded with, on a new thread.</summary>
    public void RestartTask(Guid taskId) {
      // The stub starts the task at once on a local thread and records Failed if Start throws. A
      // real Hive server instead queues a restarted task as Waiting for a slave to fetch.
      ServerTask task;
      lock (this) {
        task = tasks[taskId];
        Log(task, TaskState.Transferring);
      }
      new Thread(() => {
        ItemTask itemTask = PersistenceUtil.Deserialize<ItemTask>(task.Data);
        DateTime start = DateTime.Now;
        lock (this) Log(task, TaskState.Calculating);
        TaskState state = TaskState.Finished;
        try {
          itemTask.Start();
        } catch (Exception) {
          state = TaskState.Failed;
        }
        lock (this) {
          task.ExecutionTime = DateTime.Now - start;
          if (state == TaskState.Finished) task.Data = PersistenceUtil.Serialize(itemTask);
          Log(task, state);
        }
      }) { IsBackground = true }.Start();
    }

    private static void Log(ServerTask task, TaskState state) {
      task.Log.Add(new StateLog { State = state, DateTime = DateTime.Now });
    }
  }
}
