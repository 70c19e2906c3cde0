using System;
using BRIREBEX.Attic;
using Google.Protobuf;

namespace Example {
  /// <summary>
  /// The start: runs each part of the program once on a small input and prints what it gives.
  /// </summary>
  public static class Program {
    public static void Main() {
      ShowBoxes();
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
