// Stand-in for the host's simulation core: the base of the domain objects. The host itself is
// not rebuilt.
using HeuristicLab.Common;
using HeuristicLab.Core;

namespace HeuristicLab.SimulationCore.DomainModel {
  public abstract class BaseObject : Item {
    protected BaseObject() { }
    protected BaseObject(bool deserializing) : base(deserializing) { }
    protected BaseObject(BaseObject original, Cloner cloner) : base(original, cloner) { }
  }
}
