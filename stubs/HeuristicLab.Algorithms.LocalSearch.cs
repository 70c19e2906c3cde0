// Stand-in for the algorithm that a user runs on each scenario: a small local search on a
// PotvinEncoding, not the host's algorithms. It moves one random stop to a random place and keeps
// the move when the problem instance's Evaluate improves.
using System.Threading;
using HeuristicLab.Common;
using HeuristicLab.Core;
using HeuristicLab.Data;
using HeuristicLab.Optimization;
using HeuristicLab.Problems.VehicleRouting;
using HeuristicLab.Problems.VehicleRouting.Encodings.Potvin;
using HeuristicLab.Problems.VehicleRouting.Interfaces;
using HeuristicLab.Random;

namespace HeuristicLab.Algorithms.LocalSearch {
  public class LocalSearch : Item, IAlgorithm {
    private readonly PotvinEncoding solution;
    private readonly int seed;
    private Thread thread;
    private volatile bool stopRequested;

    public IProblem Problem { get; private set; }
    public ResultCollection Results { get; private set; } = new ResultCollection();

    public LocalSearch(VehicleRoutingProblem problem, PotvinEncoding solution, int seed) {
      Problem = problem;
      this.solution = solution;
      this.seed = seed;
    }
    protected LocalSearch(LocalSearch original, Cloner cloner) : base(original, cloner) {
      Problem = cloner.Clone(original.Problem);
      solution = cloner.Clone(original.solution);
      seed = original.seed;
      Results = cloner.Clone(original.Results);
    }
    public override IDeepCloneable Clone(Cloner cloner) {
      return new LocalSearch(this, cloner);
    }

    /// <summary>Runs on its own thread until Stop; Iterations and Best Solution are in Results before it returns.</summary>
    public virtual void Start() {
      IVRPProblemInstance instance = ((VehicleRoutingProblem)Problem).ProblemInstance;
      if (!Results.ContainsKey("Iterations")) {
        Results.Add(new Result("Iterations", new IntValue(0)));
        Results.Add(new Result("Best Solution", new VRPSolution((PotvinEncoding)solution.Clone(), new DoubleValue(instance.Evaluate(solution)))));
      }
      stopRequested = false;
      thread = new Thread(() => Run(instance)) { IsBackground = true };
      thread.Start();
    }

    public void Stop() {
      stopRequested = true;
      thread?.Join();
    }

    private void Run(IVRPProblemInstance instance) {
      IRandom random = new SeededRandom(seed);
      IntValue iterations = (IntValue)Results["Iterations"].Value;
      double quality = instance.Evaluate(solution);
      while (!stopRequested) {
        var from = solution.Tours[random.Next(solution.Tours.Count)];
        if (from.Count > 0) {
          int i = random.Next(from.Count);
          int stop = from[i];
          from.RemoveAt(i);
          var to = solution.Tours[random.Next(solution.Tours.Count)];
          int j = random.Next(to.Count + 1);
          to.Insert(j, stop);
          double moved = instance.Evaluate(solution);
          if (moved < quality) {
            quality = moved;
            Results["Best Solution"].Value = new VRPSolution((PotvinEncoding)solution.Clone(), new DoubleValue(quality));
          } else {
            to.RemoveAt(j);
            from.Insert(i, stop);
          }
        }
        iterations.Value++;
      }
    }
  }
}
