using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using BRIREBEX.Attic;
using Google.Protobuf;
using HeuristicLab.PluginInfrastructure;

namespace Example {
  /// <summary>
  /// The start: runs each part of the program once on a small input and prints what it gives.
  /// </summary>
  public static class Program {
    public static void Main() {
      ShowBoxes();
      foreach (PluginBase plugin in LoadPlugins(AppContext.BaseDirectory)) {
        Console.WriteLine("Plug-in loaded: " + plugin.GetType().FullName);
      }
    }

    /// <summary>
    /// The host's part: loads the assemblies of a folder and creates each concrete PluginBase subclass.
    /// </summary>
    public static List<PluginBase> LoadPlugins(string folder) {
      var plugins = new List<PluginBase>();
      foreach (string file in Directory.GetFiles(folder, "*.dll")) {
        foreach (Type type in Assembly.LoadFrom(file).GetTypes()) {
          if (typeof(PluginBase).IsAssignableFrom(type) && !type.IsAbstract) {
            plugins.Add((PluginBase)Activator.CreateInstance(type));
          }
        }
      }
      return plugins;
    }

    private static void ShowBoxes() {
      var scalar = new ScalarValueBox { Long = -42, ULong = 7, Float = 0F, Double = 3.5, Bytes = ByteString.CopyFromUtf8("attic"), SLong = -1 };
      ShowBox(scalar, ScalarValueBox.Parser);
      var repeated = new RepeatedValueBox { Bools = new RepeatedBoolBox(), Ints = new RepeatedIntBox { Values = { 1, -2, 300 } }, ComparerId = 5 };
      ShowBox(repeated, RepeatedValueBox.Parser);
    }

    private static void ShowBox<T>(T box, MessageParser<T> parser) where T : IMessage<T> {
      byte[] bytes = box.ToByteArray();
      T parsed = parser.ParseFrom(bytes);
      Console.WriteLine("{0}: {1} bytes, {2}, parsed copy equals original: {3}", typeof(T).Name, bytes.Length, parsed, parsed.Equals(box));
    }
  }
}
