// Stand-in for the host's random number generators: one seeded IRandom over System.Random.
using HeuristicLab.Core;

namespace HeuristicLab.Random {
  public class SeededRandom : IRandom {
    private readonly System.Random random;
    public SeededRandom(int seed) {
      random = new System.Random(seed);
    }
    public double NextDouble() {
      return random.NextDouble();
    }
    public int Next(int maxValue) {
      return random.Next(maxValue);
    }
  }
}
