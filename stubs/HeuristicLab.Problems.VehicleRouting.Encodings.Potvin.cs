// Stand-in for the host's Potvin encoding: one tour of stops per vehicle. The host itself is not
// rebuilt.
using System.Collections.Generic;
using System.Linq;
using HeuristicLab.Common;
using HeuristicLab.Core;
using HeuristicLab.Problems.VehicleRouting.Interfaces;

namespace HeuristicLab.Problems.VehicleRouting.Encodings.Potvin {
  public class PotvinEncoding : Item, IVRPEncoding {
    public List<List<int>> Tours { get; private set; } = new List<List<int>>();
    public PotvinEncoding() { }
    protected PotvinEncoding(PotvinEncoding original, Cloner cloner) : base(original, cloner) {
      Tours = original.Tours.Select(tour => tour.ToList()).ToList();
    }
    public override IDeepCloneable Clone(Cloner cloner) {
      return new PotvinEncoding(this, cloner);
    }
  }
}
