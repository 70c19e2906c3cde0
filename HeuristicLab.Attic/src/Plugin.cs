/*
 * Declares an empty PluginBase subclass, so all its behavior is inherited.
 */
using HeuristicLab.PluginInfrastructure;

namespace HeuristicLab.Attic {
  public class Plugin : PluginBase {
  }
}
