/*
 * Holds ten optional sub-messages, each carrying a different kind of repeated values, plus three
 * unsigned ids, and converts them to and from the protocol buffers wire format. Parser makes an
 * empty box and fills it through MergeFrom(CodedInputStream). WriteTo and CalculateSize must
 * describe the same bytes: both emit a sub-message only when its reference is non-null, and an id
 * only when it is nonzero. Equals, GetHashCode, the copy constructor and
 * MergeFrom(RepeatedValueBox) use the same presence rule, so a null sub-message or a zero id
 * counts as absent everywhere. Descriptor ties the class to its slot in the shared reflection
 * descriptor.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace BRIREBEX.Attic {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RepeatedValueBox : pb::IMessage<RepeatedValueBox> {
    /// <summary>
    /// One parser is shared by all callers. Its factory lambda gives each parse a fresh empty box,
    /// so every field starts unset before the input is merged in.
    /// </summary>
    private static readonly pb::MessageParser<RepeatedValueBox> _parser = new pb::MessageParser<RepeatedValueBox>(() => new RepeatedValueBox());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<RepeatedValueBox> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 4 picks this message's descriptor from the reflection class's list. The number must
      // match this type's position there, or reflection and JSON formatting would describe a
      // different message.
      get { return global::BRIREBEX.Attic.PersistenceMessagesReflection.Descriptor.MessageTypes[4]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RepeatedValueBox() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RepeatedValueBox(RepeatedValueBox other) : this() {
      Bools = other.bools_ != null ? other.Bools.Clone() : null;
      Ints = other.ints_ != null ? other.Ints.Clone() : null;
      Longs = other.longs_ != null ? other.Longs.Clone() : null;
      UInts = other.uInts_ != null ? other.UInts.Clone() : null;
      ULongs = other.uLongs_ != null ? other.ULongs.Clone() : null;
      Floats = other.floats_ != null ? other.Floats.Clone() : null;
      Doubles = other.doubles_ != null ? other.Doubles.Clone() : null;
      SInts = other.sInts_ != null ? other.SInts.Clone() : null;
      SLongs = other.sLongs_ != null ? other.SLongs.Clone() : null;
      Kvps = other.kvps_ != null ? other.Kvps.Clone() : null;
      comparerId_ = other.comparerId_;
      comparerTypeId_ = other.comparerTypeId_;
      arrayMetadataId_ = other.arrayMetadataId_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RepeatedValueBox Clone() {
      return new RepeatedValueBox(this);
    }

    /// <summary>Field number for the "bools" field.</summary>
    public const int BoolsFieldNumber = 1;
    /// <summary>
    /// Sub-message fields have no default instance: null means absent, and every method below tests
    /// for null before touching one. The setter accepts null, which clears the field.
    /// </summary>
    private global::BRIREBEX.Attic.RepeatedBoolBox bools_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::BRIREBEX.Attic.RepeatedBoolBox Bools {
      get { return bools_; }
      set {
        bools_ = value;
      }
    }

    /// <summary>Field number for the "ints" field.</summary>
    public const int IntsFieldNumber = 2;
    private global::BRIREBEX.Attic.RepeatedIntBox ints_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::BRIREBEX.Attic.RepeatedIntBox Ints {
      get { return ints_; }
      set {
        ints_ = value;
      }
    }

    /// <summary>Field number for the "longs" field.</summary>
    public const int LongsFieldNumber = 3;
    private global::BRIREBEX.Attic.RepeatedLongBox longs_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::BRIREBEX.Attic.RepeatedLongBox Longs {
      get { return longs_; }
      set {
        longs_ = value;
      }
    }

    /// <summary>Field number for the "u_ints" field.</summary>
    public const int UIntsFieldNumber = 4;
    private global::BRIREBEX.Attic.RepeatedUIntBox uInts_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::BRIREBEX.Attic.RepeatedUIntBox UInts {
      get { return uInts_; }
      set {
        uInts_ = value;
      }
    }

    /// <summary>Field number for the "u_longs" field.</summary>
    public const int ULongsFieldNumber = 5;
    private global::BRIREBEX.Attic.RepeatedULongBox uLongs_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::BRIREBEX.Attic.RepeatedULongBox ULongs {
      get { return uLongs_; }
      set {
        uLongs_ = value;
      }
    }

    /// <summary>Field number for the "floats" field.</summary>
    public const int FloatsFieldNumber = 6;
    private global::BRIREBEX.Attic.RepeatedFloatBox floats_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::BRIREBEX.Attic.RepeatedFloatBox Floats {
      get { return floats_; }
      set {
        floats_ = value;
      }
    }

    /// <summary>Field number for the "doubles" field.</summary>
    public const int DoublesFieldNumber = 7;
    private global::BRIREBEX.Attic.RepeatedDoubleBox doubles_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::BRIREBEX.Attic.RepeatedDoubleBox Doubles {
      get { return doubles_; }
      set {
        doubles_ = value;
      }
    }

    /// <summary>Field number for the "s_ints" field.</summary>
    public const int SIntsFieldNumber = 8;
    private global::BRIREBEX.Attic.RepeatedSIntBox sInts_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::BRIREBEX.Attic.RepeatedSIntBox SInts {
      get { return sInts_; }
      set {
        sInts_ = value;
      }
    }

    /// <summary>Field number for the "s_longs" field.</summary>
    public const int SLongsFieldNumber = 9;
    private global::BRIREBEX.Attic.RepeatedSLongBox sLongs_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::BRIREBEX.Attic.RepeatedSLongBox SLongs {
      get { return sLongs_; }
      set {
        sLongs_ = value;
      }
    }

    /// <summary>Field number for the "kvps" field.</summary>
    public const int KvpsFieldNumber = 10;
    private global::BRIREBEX.Attic.RepeatedKeyValuePairsBox kvps_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::BRIREBEX.Attic.RepeatedKeyValuePairsBox Kvps {
      get { return kvps_; }
      set {
        kvps_ = value;
      }
    }

    /// <summary>Field number for the "comparer_id" field.</summary>
    public const int ComparerIdFieldNumber = 11;
    /// <summary>
    /// The three ids are plain uints where zero means unset. A zero id is never written, hashed or
    /// merged, so after a round trip it can't be told apart from one that was never set.
    /// </summary>
    private uint comparerId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint ComparerId {
      get { return comparerId_; }
      set {
        comparerId_ = value;
      }
    }

    /// <summary>Field number for the "comparer_type_id" field.</summary>
    public const int ComparerTypeIdFieldNumber = 12;
    private uint comparerTypeId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint ComparerTypeId {
      get { return comparerTypeId_; }
      set {
        comparerTypeId_ = value;
      }
    }

    /// <summary>Field number for the "array_metadata_id" field.</summary>
    public const int ArrayMetadataIdFieldNumber = 13;
    private uint arrayMetadataId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint ArrayMetadataId {
      get { return arrayMetadataId_; }
      set {
        arrayMetadataId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      // Any argument that isn't a RepeatedValueBox becomes null through the as cast, so it
      // compares unequal.
      return Equals(other as RepeatedValueBox);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(RepeatedValueBox other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals is true when both sides are null and false when only one is; otherwise it
      // defers to the sub-message's own Equals.
      if (!object.Equals(Bools, other.Bools)) return false;
      if (!object.Equals(Ints, other.Ints)) return false;
      if (!object.Equals(Longs, other.Longs)) return false;
      if (!object.Equals(UInts, other.UInts)) return false;
      if (!object.Equals(ULongs, other.ULongs)) return false;
      if (!object.Equals(Floats, other.Floats)) return false;
      if (!object.Equals(Doubles, other.Doubles)) return false;
      if (!object.Equals(SInts, other.SInts)) return false;
      if (!object.Equals(SLongs, other.SLongs)) return false;
      if (!object.Equals(Kvps, other.Kvps)) return false;
      if (ComparerId != other.ComparerId) return false;
      if (ComparerTypeId != other.ComparerTypeId) return false;
      if (ArrayMetadataId != other.ArrayMetadataId) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // Starts from 1 and XORs in only present fields. Unset sub-messages and zero ids leave the
      // hash unchanged, which agrees with Equals treating two unset fields as equal.
      int hash = 1;
      if (bools_ != null) hash ^= Bools.GetHashCode();
      if (ints_ != null) hash ^= Ints.GetHashCode();
      if (longs_ != null) hash ^= Longs.GetHashCode();
      if (uInts_ != null) hash ^= UInts.GetHashCode();
      if (uLongs_ != null) hash ^= ULongs.GetHashCode();
      if (floats_ != null) hash ^= Floats.GetHashCode();
      if (doubles_ != null) hash ^= Doubles.GetHashCode();
      if (sInts_ != null) hash ^= SInts.GetHashCode();
      if (sLongs_ != null) hash ^= SLongs.GetHashCode();
      if (kvps_ != null) hash ^= Kvps.GetHashCode();
      if (ComparerId != 0) hash ^= ComparerId.GetHashCode();
      if (ComparerTypeId != 0) hash ^= ComparerTypeId.GetHashCode();
      if (ArrayMetadataId != 0) hash ^= ArrayMetadataId.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields go out in field-number order. Each tag is (field number << 3) | wire type, so 10 =
      // (1 << 3) | 2 is field 1, length-delimited, and 82 = (10 << 3) | 2 is field 10, the same
      // way.
      if (bools_ != null) {
        output.WriteRawTag(10);
        // WriteMessage writes the sub-message's length prefix first, then its body.
        output.WriteMessage(Bools);
      }
      if (ints_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Ints);
      }
      if (longs_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(Longs);
      }
      if (uInts_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(UInts);
      }
      if (uLongs_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(ULongs);
      }
      if (floats_ != null) {
        output.WriteRawTag(50);
        output.WriteMessage(Floats);
      }
      if (doubles_ != null) {
        output.WriteRawTag(58);
        output.WriteMessage(Doubles);
      }
      if (sInts_ != null) {
        output.WriteRawTag(66);
        output.WriteMessage(SInts);
      }
      if (sLongs_ != null) {
        output.WriteRawTag(74);
        output.WriteMessage(SLongs);
      }
      if (kvps_ != null) {
        output.WriteRawTag(82);
        output.WriteMessage(Kvps);
      }
      // The id tags use wire type 0, a varint: 88 = (11 << 3) | 0, 96 is field 12 and 104 is field
      // 13.
      if (ComparerId != 0) {
        output.WriteRawTag(88);
        output.WriteUInt32(ComparerId);
      }
      if (ComparerTypeId != 0) {
        output.WriteRawTag(96);
        output.WriteUInt32(ComparerTypeId);
      }
      if (ArrayMetadataId != 0) {
        output.WriteRawTag(104);
        output.WriteUInt32(ArrayMetadataId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      // Must return exactly the byte count WriteTo emits, because the library sizes buffers and
      // length prefixes from it. A change to either method has to be mirrored in the other.
      int size = 0;
      if (bools_ != null) {
        // The leading 1 is the tag byte. Every tag here is at most 104, below 128, so it fits in
        // one varint byte. ComputeMessageSize counts the length prefix plus the body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Bools);
      }
      if (ints_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Ints);
      }
      if (longs_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Longs);
      }
      if (uInts_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(UInts);
      }
      if (uLongs_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ULongs);
      }
      if (floats_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Floats);
      }
      if (doubles_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Doubles);
      }
      if (sInts_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SInts);
      }
      if (sLongs_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SLongs);
      }
      if (kvps_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Kvps);
      }
      if (ComparerId != 0) {
        // A uint varint takes 1 to 5 bytes. For example, an id of 300 costs 1 tag byte plus 2
        // value bytes, so 3 in all.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ComparerId);
      }
      if (ComparerTypeId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ComparerTypeId);
      }
      if (ArrayMetadataId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ArrayMetadataId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(RepeatedValueBox other) {
      // A null source is ignored rather than throwing.
      if (other == null) {
        return;
      }
      // A present source sub-message goes through the target's own MergeFrom instead of being
      // assigned, so this box keeps its own instance. An empty target is created first when this
      // side has none.
      if (other.bools_ != null) {
        if (bools_ == null) {
          bools_ = new global::BRIREBEX.Attic.RepeatedBoolBox();
        }
        Bools.MergeFrom(other.Bools);
      }
      if (other.ints_ != null) {
        if (ints_ == null) {
          ints_ = new global::BRIREBEX.Attic.RepeatedIntBox();
        }
        Ints.MergeFrom(other.Ints);
      }
      if (other.longs_ != null) {
        if (longs_ == null) {
          longs_ = new global::BRIREBEX.Attic.RepeatedLongBox();
        }
        Longs.MergeFrom(other.Longs);
      }
      if (other.uInts_ != null) {
        if (uInts_ == null) {
          uInts_ = new global::BRIREBEX.Attic.RepeatedUIntBox();
        }
        UInts.MergeFrom(other.UInts);
      }
      if (other.uLongs_ != null) {
        if (uLongs_ == null) {
          uLongs_ = new global::BRIREBEX.Attic.RepeatedULongBox();
        }
        ULongs.MergeFrom(other.ULongs);
      }
      if (other.floats_ != null) {
        if (floats_ == null) {
          floats_ = new global::BRIREBEX.Attic.RepeatedFloatBox();
        }
        Floats.MergeFrom(other.Floats);
      }
      if (other.doubles_ != null) {
        if (doubles_ == null) {
          doubles_ = new global::BRIREBEX.Attic.RepeatedDoubleBox();
        }
        Doubles.MergeFrom(other.Doubles);
      }
      if (other.sInts_ != null) {
        if (sInts_ == null) {
          sInts_ = new global::BRIREBEX.Attic.RepeatedSIntBox();
        }
        SInts.MergeFrom(other.SInts);
      }
      if (other.sLongs_ != null) {
        if (sLongs_ == null) {
          sLongs_ = new global::BRIREBEX.Attic.RepeatedSLongBox();
        }
        SLongs.MergeFrom(other.SLongs);
      }
      if (other.kvps_ != null) {
        if (kvps_ == null) {
          kvps_ = new global::BRIREBEX.Attic.RepeatedKeyValuePairsBox();
        }
        Kvps.MergeFrom(other.Kvps);
      }
      // Ids are copied only when nonzero, so merging can set an id but can never reset one to
      // zero.
      if (other.ComparerId != 0) {
        ComparerId = other.ComparerId;
      }
      if (other.ComparerTypeId != 0) {
        ComparerTypeId = other.ComparerTypeId;
      }
      if (other.ArrayMetadataId != 0) {
        ArrayMetadataId = other.ArrayMetadataId;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 once the input, or the current length-limited message, is used up, which
      // ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Unrecognised tags are skipped and not kept, so a later WriteTo drops them. This
          // includes a known field number arriving with another wire type, such as tag 11 for
          // field 1.
          default:
            input.SkipLastField();
            break;
          case 10: {
            // A repeated occurrence of the same tag reads into the instance already present, so
            // ReadMessage merges the new bytes into it instead of replacing it. A new box is made
            // only the first time the tag appears.
            if (bools_ == null) {
              bools_ = new global::BRIREBEX.Attic.RepeatedBoolBox();
            }
            input.ReadMessage(bools_);
            break;
          }
          case 18: {
            if (ints_ == null) {
              ints_ = new global::BRIREBEX.Attic.RepeatedIntBox();
            }
            input.ReadMessage(ints_);
            break;
          }
          case 26: {
            if (longs_ == null) {
              longs_ = new global::BRIREBEX.Attic.RepeatedLongBox();
            }
            input.ReadMessage(longs_);
            break;
          }
          case 34: {
            if (uInts_ == null) {
              uInts_ = new global::BRIREBEX.Attic.RepeatedUIntBox();
            }
            input.ReadMessage(uInts_);
            break;
          }
          case 42: {
            if (uLongs_ == null) {
              uLongs_ = new global::BRIREBEX.Attic.RepeatedULongBox();
            }
            input.ReadMessage(uLongs_);
            break;
          }
          case 50: {
            if (floats_ == null) {
              floats_ = new global::BRIREBEX.Attic.RepeatedFloatBox();
            }
            input.ReadMessage(floats_);
            break;
          }
          case 58: {
            if (doubles_ == null) {
              doubles_ = new global::BRIREBEX.Attic.RepeatedDoubleBox();
            }
            input.ReadMessage(doubles_);
            break;
          }
          case 66: {
            if (sInts_ == null) {
              sInts_ = new global::BRIREBEX.Attic.RepeatedSIntBox();
            }
            input.ReadMessage(sInts_);
            break;
          }
          case 74: {
            if (sLongs_ == null) {
              sLongs_ = new global::BRIREBEX.Attic.RepeatedSLongBox();
            }
            input.ReadMessage(sLongs_);
            break;
          }
          case 82: {
            if (kvps_ == null) {
              kvps_ = new global::BRIREBEX.Attic.RepeatedKeyValuePairsBox();
            }
            input.ReadMessage(kvps_);
            break;
          }
          case 88: {
            // ReadUInt32 decodes a varint. A later occurrence of the same id tag overwrites the
            // earlier value, so the last one read wins.
            ComparerId = input.ReadUInt32();
            break;
          }
          case 96: {
            ComparerTypeId = input.ReadUInt32();
            break;
          }
          case 104: {
            ArrayMetadataId = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
