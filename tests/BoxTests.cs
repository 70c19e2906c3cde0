/*
 * Tests the ScalarValueBox and RepeatedValueBox messages built on Google.Protobuf by serializing,
 * parsing, cloning and merging boxes, fixing their round trips, deep copies, merge rules, JSON
 * text and which fields take no bytes.
 */
using BRIREBEX.Attic;
using Google.Protobuf;
using Xunit;

namespace Tests {
  public class BoxTests {
    [Fact]
    public void ScalarValueBoxRoundTrips() {
      var box = new ScalarValueBox { Long = -42, Double = 3.5, Bytes = ByteString.CopyFromUtf8("a"), SLong = -1 };
      var parsed = ScalarValueBox.Parser.ParseFrom(box.ToByteArray());
      Assert.Equal(box, parsed);
      Assert.Equal(box.GetHashCode(), parsed.GetHashCode());
      var clone = box.Clone();
      // A merge sets only the fields the source has set, so ULong becomes 7 while Long keeps -42.
      clone.MergeFrom(new ScalarValueBox { ULong = 7 });
      Assert.Equal(7UL, clone.ULong);
      Assert.Equal(-42L, clone.Long);
      Assert.NotEqual(box, clone);
      // ToString gives proto3 JSON with camel-case names: 64-bit integers are quoted strings, the
      // double a number and bytes base64.
      Assert.Equal("{ \"long\": \"-42\", \"double\": 3.5, \"bytes\": \"YQ==\", \"sLong\": \"-1\" }", box.ToString());
    }

    [Fact]
    public void RepeatedValueBoxRoundTrips() {
      var box = new RepeatedValueBox { Bools = new RepeatedBoolBox(), Ints = new RepeatedIntBox { Values = { 1, -2 } }, Kvps = new RepeatedKeyValuePairsBox { Keys = { 3 }, Values = { 4 } }, ComparerId = 5 };
      var parsed = RepeatedValueBox.Parser.ParseFrom(box.ToByteArray());
      Assert.Equal(box, parsed);
      Assert.Equal(box.GetHashCode(), parsed.GetHashCode());
      var clone = box.Clone();
      // The clone has its own repeated lists, so adding to it leaves the original's two values.
      clone.Ints.Values.Add(9);
      Assert.Equal(2, box.Ints.Values.Count);
      Assert.Equal("{ \"bools\": { }, \"ints\": { \"values\": [ 1, -2 ] }, \"kvps\": { \"keys\": [ 3 ], \"values\": [ 4 ] }, \"comparerId\": 5 }", box.ToString());
    }

    [Fact]
    public void EmptyBoxStaysPresent() {
      var box = new RepeatedValueBox { Doubles = new RepeatedDoubleBox() };
      // Two bytes, a key and a zero length, because a nested message that is set is written even
      // when empty.
      Assert.Equal(2, box.CalculateSize());
      var parsed = RepeatedValueBox.Parser.ParseFrom(box.ToByteArray());
      Assert.NotNull(parsed.Doubles);
      Assert.NotNull(parsed.Clone().Doubles);
      Assert.NotEqual(new RepeatedValueBox(), parsed);
    }

    [Fact]
    public void ZeroFieldIsNotWritten() {
      // Zero, negative zero and empty bytes all count as unset: nothing is written and the box
      // equals a new one.
      var box = new ScalarValueBox { Long = 0, Float = -0F, Bytes = ByteString.Empty };
      Assert.Empty(box.ToByteArray());
      Assert.Equal(new ScalarValueBox(), box);
    }

    [Fact]
    public void MergeKeepsIdsAndBoxes() {
      var box = new RepeatedValueBox { SLongs = new RepeatedSLongBox { Values = { -1 } }, ComparerId = 5, ArrayMetadataId = 6 };
      var other = new RepeatedValueBox { SLongs = new RepeatedSLongBox { Values = { 2 } }, UInts = new RepeatedUIntBox(), ArrayMetadataId = 8 };
      // Repeated values are appended (-1 then 2), the UInts box is copied rather than shared,
      // ArrayMetadataId takes the other's 8, and ComparerId keeps 5 because the other leaves it at
      // zero.
      box.MergeFrom(other);
      Assert.Equal(new long[] { -1, 2 }, box.SLongs.Values);
      Assert.NotNull(box.UInts);
      Assert.NotSame(other.UInts, box.UInts);
      Assert.Equal(5u, box.ComparerId);
      Assert.Equal(8u, box.ArrayMetadataId);
      var scalar = new ScalarValueBox { Double = 1.5 };
      scalar.MergeFrom(new ScalarValueBox());
      Assert.Equal(1.5, scalar.Double);
    }
  }
}
