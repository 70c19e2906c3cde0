/*
 * Checks that loading plug-ins from the test output folder finds exactly one, of type
 * HeuristicLab.Attic.Plugin.
 */
using System;
using System.Linq;
using Xunit;

namespace Tests {
  public class PluginTests {
    [Fact]
    public void HostFindsAndCreatesAtticPlugin() {
      var plugins = Example.Program.LoadPlugins(AppContext.BaseDirectory);
      Assert.Equal(new[] { "HeuristicLab.Attic.Plugin" }, plugins.Select(p => p.GetType().FullName));
    }
  }
}
