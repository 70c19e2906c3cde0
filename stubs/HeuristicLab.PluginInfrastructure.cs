// Stand-in for the host's plug-in infrastructure: only the base class that plug-ins derive from.
// The plug-in host itself is not rebuilt; the example does its part of finding and creating plug-ins.
namespace HeuristicLab.PluginInfrastructure {
  public abstract class PluginBase {
  }
}
