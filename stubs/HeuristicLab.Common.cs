// Stand-in for the host's HeuristicLab.Common: deep cloning through a Cloner, and the statistics
// that the plug-in calls. The host itself is not rebuilt.
using System;
using System.Collections.Generic;
using System.Linq;

namespace HeuristicLab.Common {
  public interface IDeepCloneable : ICloneable {
    IDeepCloneable Clone(Cloner cloner);
  }

  /// <summary>
  /// Keeps one copy per original, so an object reached twice in one deep copy is copied once.
  /// </summary>
  public class Cloner {
    private readonly Dictionary<object, object> clones = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);

    public T Clone<T>(T original) where T : class, IDeepCloneable {
      if (original == null) return null;
      if (clones.TryGetValue(original, out object clone)) return (T)clone;
      clone = original.Clone(this);
      clones[original] = clone;
      return (T)clone;
    }

    public void RegisterClonedObject(object original, object clone) {
      clones[original] = clone;
    }
  }

  public static class EnumerableStatisticExtensions {
    /// <summary>The population standard deviation: 0 for a single value.</summary>
    public static double StandardDeviation(this IEnumerable<double> values) {
      double mean = values.Average();
      return Math.Sqrt(values.Average(v => (v - mean) * (v - mean)));
    }
  }
}
