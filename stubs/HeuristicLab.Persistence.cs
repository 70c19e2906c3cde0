// Stand-in for the host's persistence attributes: plain markers. The host's persistence, which
// reads them, is not rebuilt.
using System;

namespace HeuristicLab.Persistence.Default.CompositeSerializers.Storable {
  public class StorableClassAttribute : Attribute { }
  public class StorableAttribute : Attribute { }
  public class StorableConstructorAttribute : Attribute { }
  public enum HookType { AfterDeserialization }
  public class StorableHookAttribute : Attribute {
    public StorableHookAttribute(HookType hookType) { }
  }
}
