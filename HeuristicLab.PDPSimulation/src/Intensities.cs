using System;
using System.Collections.Generic;
using HeuristicLab.Common;
using HeuristicLab.Core;
using HeuristicLab.Persistence.Default.CompositeSerializers.Storable;

namespace HeuristicLab.PDPSimulation {
  /// <summary>
  /// The resources whose intensity a forecast model tracks.
  /// </summary>
  public enum Resource {
    Orders
  }

  public interface IIntensity : IDeepCloneable {
    void GetIntensity(double simulationTime, out double value, out double confidence);
  }

  [StorableClass]
  public abstract class IntensityInformation : Item {
    protected IntensityInformation() : base() { }
    [StorableConstructor]
    protected IntensityInformation(bool deserializing) : base(deserializing) { }
    protected IntensityInformation(IntensityInformation original, Cloner cloner) : base(original, cloner) { }
  }

  /// <summary>
  /// One intensity per cell: a time slice and a region, which is the (x, y) index of the square
  /// that a point lies in when the area is cut into geographicSlices columns and rows.
  /// </summary>
  [StorableClass]
  public class DiscreteIntensityInformation : IntensityInformation {
    [Storable]
    private Dictionary<int, Dictionary<Tuple<int, int>, IIntensity>> intensities;
    [Storable]
    private int geographicSlices;
    [Storable]
    private double width;
    [Storable]
    private double height;

    public DiscreteIntensityInformation(int geographicSlices, double width, double height) : base() {
      this.intensities = new Dictionary<int, Dictionary<Tuple<int, int>, IIntensity>>();
      this.geographicSlices = geographicSlices;
      this.width = width;
      this.height = height;
    }
    [StorableConstructor]
    protected DiscreteIntensityInformation(bool deserializing) : base(deserializing) { }
    protected DiscreteIntensityInformation(DiscreteIntensityInformation original, Cloner cloner) : base(original, cloner) {
      geographicSlices = original.geographicSlices;
      width = original.width;
      height = original.height;
      intensities = new Dictionary<int, Dictionary<Tuple<int, int>, IIntensity>>();
      foreach (var slice in original.intensities) {
        intensities[slice.Key] = new Dictionary<Tuple<int, int>, IIntensity>();
        foreach (var region in slice.Value) {
          intensities[slice.Key][region.Key] = cloner.Clone(region.Value);
        }
      }
    }
    public override IDeepCloneable Clone(Cloner cloner) {
      return new DiscreteIntensityInformation(this, cloner);
    }

    /// <summary>
    /// The regions of a time slice that have an intensity; empty when none has.
    /// </summary>
    public Dictionary<Tuple<int, int>, IIntensity> GetIntensities(int timeSlice) {
      return intensities.TryGetValue(timeSlice, out var regions) ? regions : new Dictionary<Tuple<int, int>, IIntensity>();
    }

    public IIntensity GetIntensity(int timeSlice, Tuple<int, int> region) {
      return GetIntensities(timeSlice).TryGetValue(region, out IIntensity intensity) ? intensity : null;
    }

    public void SetIntensity(int timeSlice, Tuple<int, int> region, IIntensity intensity) {
      if (!intensities.ContainsKey(timeSlice)) intensities[timeSlice] = new Dictionary<Tuple<int, int>, IIntensity>();
      intensities[timeSlice][region] = intensity;
    }

    /// <summary>
    /// The region of a point inside the area: x below width and y below height.
    /// </summary>
    public Tuple<int, int> GetRegion(double x, double y) {
      return Tuple.Create((int)(x * geographicSlices / width), (int)(y * geographicSlices / height));
    }
  }
}
