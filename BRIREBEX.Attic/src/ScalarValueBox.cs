/*
 * Holds six scalar values and reads and writes them in the protocol buffers wire format: two
 * signed 64-bit integers with different encodings, an unsigned 64-bit integer, a float, a double
 * and a byte string. Zero, or an empty byte string, is each field's unset value, and WriteTo,
 * CalculateSize, GetHashCode and MergeFrom all skip it. A default written and read back is
 * therefore indistinguishable from one never set. Parser creates empty boxes that
 * MergeFrom(CodedInputStream) fills, and WriteTo and CalculateSize must stay in step byte for
 * byte.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace BRIREBEX.Attic {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ScalarValueBox : pb::IMessage<ScalarValueBox> {
    private static readonly pb::MessageParser<ScalarValueBox> _parser = new pb::MessageParser<ScalarValueBox>(() => new ScalarValueBox());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<ScalarValueBox> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 3 selects this message's entry in the shared reflection descriptor and must match
      // its position there.
      get { return global::BRIREBEX.Attic.PersistenceMessagesReflection.Descriptor.MessageTypes[3]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ScalarValueBox() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ScalarValueBox(ScalarValueBox other) : this() {
      // ByteString is immutable, so sharing the source's reference is enough for the copy. The
      // other fields are value types.
      long_ = other.long_;
      uLong_ = other.uLong_;
      float_ = other.float_;
      double_ = other.double_;
      bytes_ = other.bytes_;
      sLong_ = other.sLong_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ScalarValueBox Clone() {
      return new ScalarValueBox(this);
    }

    /// <summary>Field number for the "long" field.</summary>
    public const int LongFieldNumber = 1;
    private long long_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long Long {
      get { return long_; }
      set {
        long_ = value;
      }
    }

    /// <summary>Field number for the "u_long" field.</summary>
    public const int ULongFieldNumber = 2;
    private ulong uLong_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public ulong ULong {
      get { return uLong_; }
      set {
        uLong_ = value;
      }
    }

    /// <summary>Field number for the "float" field.</summary>
    public const int FloatFieldNumber = 3;
    private float float_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public float Float {
      get { return float_; }
      set {
        float_ = value;
      }
    }

    /// <summary>Field number for the "double" field.</summary>
    public const int DoubleFieldNumber = 4;
    private double double_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double Double {
      get { return double_; }
      set {
        double_ = value;
      }
    }

    /// <summary>Field number for the "bytes" field.</summary>
    public const int BytesFieldNumber = 5;
    /// <summary>
    /// Starts as ByteString.Empty, and the setter rejects null through CheckNotNull with an
    /// ArgumentNullException. Bytes is therefore never null, and the Length checks below need no
    /// null test.
    /// </summary>
    private pb::ByteString bytes_ = pb::ByteString.Empty;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pb::ByteString Bytes {
      get { return bytes_; }
      set {
        bytes_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "s_long" field.</summary>
    public const int SLongFieldNumber = 6;
    /// <summary>
    /// Held as a plain long like Long. The two differ only on the wire, where this one is
    /// ZigZag-encoded (see WriteTo).
    /// </summary>
    private long sLong_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long SLong {
      get { return sLong_; }
      set {
        sLong_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as ScalarValueBox);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(ScalarValueBox other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Long != other.Long) return false;
      if (ULong != other.ULong) return false;
      if (Float != other.Float) return false;
      if (Double != other.Double) return false;
      // ByteString's != operator compares contents, so two distinct instances holding the same
      // bytes count as equal.
      if (Bytes != other.Bytes) return false;
      if (SLong != other.SLong) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      if (Long != 0L) hash ^= Long.GetHashCode();
      if (ULong != 0UL) hash ^= ULong.GetHashCode();
      if (Float != 0F) hash ^= Float.GetHashCode();
      if (Double != 0D) hash ^= Double.GetHashCode();
      // An empty byte string counts as unset, as in WriteTo, so it leaves the hash unchanged.
      if (Bytes.Length != 0) hash ^= Bytes.GetHashCode();
      if (SLong != 0L) hash ^= SLong.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tags are (field << 3) | wire type: 8 is field 1 as a varint, 29 = (3 << 3) | 5 is a fixed
      // 32-bit float, 33 = (4 << 3) | 1 is a fixed 64-bit double, and 42 is field 5,
      // length-delimited.
      if (Long != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(Long);
      }
      if (ULong != 0UL) {
        output.WriteRawTag(16);
        output.WriteUInt64(ULong);
      }
      if (Float != 0F) {
        output.WriteRawTag(29);
        output.WriteFloat(Float);
      }
      if (Double != 0D) {
        output.WriteRawTag(33);
        output.WriteDouble(Double);
      }
      if (Bytes.Length != 0) {
        output.WriteRawTag(42);
        output.WriteBytes(Bytes);
      }
      if (SLong != 0L) {
        output.WriteRawTag(48);
        // WriteSInt64 uses ZigZag encoding, mapping -1 to 1, so -1 takes one byte. Long's
        // WriteInt64 writes the same -1 as a ten-byte varint.
        output.WriteSInt64(SLong);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (Long != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Long);
      }
      if (ULong != 0UL) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(ULong);
      }
      if (Float != 0F) {
        // Float and double have fixed widths, so their sizes are constants: one tag byte plus 4 or
        // 8 value bytes.
        size += 1 + 4;
      }
      if (Double != 0D) {
        size += 1 + 8;
      }
      if (Bytes.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(Bytes);
      }
      if (SLong != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeSInt64Size(SLong);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(ScalarValueBox other) {
      if (other == null) {
        return;
      }
      // Only nonzero or non-empty source values overwrite, so merging never resets a field to its
      // default.
      if (other.Long != 0L) {
        Long = other.Long;
      }
      if (other.ULong != 0UL) {
        ULong = other.ULong;
      }
      if (other.Float != 0F) {
        Float = other.Float;
      }
      if (other.Double != 0D) {
        Double = other.Double;
      }
      if (other.Bytes.Length != 0) {
        Bytes = other.Bytes;
      }
      if (other.SLong != 0L) {
        SLong = other.SLong;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop ends when ReadTag returns 0. Unknown tags are skipped and dropped, and a repeated
      // scalar tag overwrites the value read before it.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            Long = input.ReadInt64();
            break;
          }
          case 16: {
            ULong = input.ReadUInt64();
            break;
          }
          case 29: {
            Float = input.ReadFloat();
            break;
          }
          case 33: {
            Double = input.ReadDouble();
            break;
          }
          case 42: {
            Bytes = input.ReadBytes();
            break;
          }
          case 48: {
            SLong = input.ReadSInt64();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
