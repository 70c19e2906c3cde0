/*
 * Defines protocol buffer message classes that box lists of booleans, integers, floating-point
 * numbers and unsigned key/value pairs, so the lists can be written to and read from the protobuf
 * wire format. A static reflection holder builds one file descriptor from embedded bytes. Each
 * message's Descriptor property indexes into that descriptor's message list, so the first read of
 * any of them triggers the build. Each message owns one or two RepeatedField lists, each paired
 * with a static FieldCodec that fixes the tag and encoding. WriteTo and CalculateSize both drive
 * each list through its codec. MergeFrom either appends another instance's lists or reads tagged
 * fields from a stream, and the static Parser builds an empty instance and merges the input into
 * it.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace BRIREBEX.Attic {

  /// <summary>Holder for reflection information generated from PersistenceMessages.proto</summary>
  public static class PersistenceMessagesReflection {

    #region Descriptor
    /// <summary>File descriptor for PersistenceMessages.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the descriptor built by the static constructor. C# runs that constructor before
      // any static member is touched, so this getter never sees the field unset.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only in the static constructor below.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, before the first use of Descriptor. If it throws, every later access to this
    /// class fails with a TypeInitializationException, and so does every message Descriptor getter
    /// that goes through it.
    /// </summary>
    static PersistenceMessagesReflection() {
      // The Base64 text is split into chunks and joined before decoding. The resulting bytes are
      // the serialized schema that FromGeneratedCode parses, so the classes below and these bytes
      // have to describe the same fields and numbers.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChlQZXJzaXN0ZW5jZU1lc3NhZ2VzLnByb3RvEg5CUklSRUJFWC5BdHRpYyIh",
            "Cg9SZXBlYXRlZEJvb2xCb3gSDgoGdmFsdWVzGAEgAygIIiAKDlJlcGVhdGVk",
            "SW50Qm94Eg4KBnZhbHVlcxgBIAMoBSIhCg9SZXBlYXRlZExvbmdCb3gSDgoG",
            "dmFsdWVzGAEgAygDImwKDlNjYWxhclZhbHVlQm94EgwKBGxvbmcYASABKAMS",
            "DgoGdV9sb25nGAIgASgEEg0KBWZsb2F0GAMgASgCEg4KBmRvdWJsZRgEIAEo",
            "ARINCgVieXRlcxgFIAEoDBIOCgZzX2xvbmcYBiABKBIi0AQKEFJlcGVhdGVk",
            "VmFsdWVCb3gSLgoFYm9vbHMYASABKAsyHy5CUklSRUJFWC5BdHRpYy5SZXBl",
            "YXRlZEJvb2xCb3gSLAoEaW50cxgCIAEoCzIeLkJSSVJFQkVYLkF0dGljLlJl",
            "cGVhdGVkSW50Qm94Ei4KBWxvbmdzGAMgASgLMh8uQlJJUkVCRVguQXR0aWMu",
            "UmVwZWF0ZWRMb25nQm94Ei8KBnVfaW50cxgEIAEoCzIfLkJSSVJFQkVYLkF0",
            "dGljLlJlcGVhdGVkVUludEJveBIxCgd1X2xvbmdzGAUgASgLMiAuQlJJUkVC",
            "RVguQXR0aWMuUmVwZWF0ZWRVTG9uZ0JveBIwCgZmbG9hdHMYBiABKAsyIC5C",
            "UklSRUJFWC5BdHRpYy5SZXBlYXRlZEZsb2F0Qm94EjIKB2RvdWJsZXMYByAB",
            "KAsyIS5CUklSRUJFWC5BdHRpYy5SZXBlYXRlZERvdWJsZUJveBIvCgZzX2lu",
            "dHMYCCABKAsyHy5CUklSRUJFWC5BdHRpYy5SZXBlYXRlZFNJbnRCb3gSMQoH",
            "c19sb25ncxgJIAEoCzIgLkJSSVJFQkVYLkF0dGljLlJlcGVhdGVkU0xvbmdC",
            "b3gSNgoEa3ZwcxgKIAEoCzIoLkJSSVJFQkVYLkF0dGljLlJlcGVhdGVkS2V5",
            "VmFsdWVQYWlyc0JveBITCgtjb21wYXJlcl9pZBgLIAEoDRIYChBjb21wYXJl",
            "cl90eXBlX2lkGAwgASgNEhkKEWFycmF5X21ldGFkYXRhX2lkGA0gASgNIiEK",
            "D1JlcGVhdGVkVUludEJveBIOCgZ2YWx1ZXMYASADKA0iIgoQUmVwZWF0ZWRV",
            "TG9uZ0JveBIOCgZ2YWx1ZXMYASADKAQiIgoQUmVwZWF0ZWRGbG9hdEJveBIO",
            "CgZ2YWx1ZXMYASADKAIiIwoRUmVwZWF0ZWREb3VibGVCb3gSDgoGdmFsdWVz",
            "GAEgAygBIiEKD1JlcGVhdGVkU0ludEJveBIOCgZ2YWx1ZXMYASADKBEiIgoQ",
            "UmVwZWF0ZWRTTG9uZ0JveBIOCgZ2YWx1ZXMYASADKBIiOAoYUmVwZWF0ZWRL",
            "ZXlWYWx1ZVBhaXJzQm94EgwKBGtleXMYASADKA0SDgoGdmFsdWVzGAIgAygN",
            "YgZwcm90bzM="));
      // The empty array means this schema depends on no other file. Each GeneratedClrTypeInfo ties
      // a message class to its parser and to its C# property names in field order, and the null
      // arguments register no enums, oneofs or nested types. An entry's position is the index its
      // class reads from MessageTypes: RepeatedBoolBox is 0, and ScalarValueBox and
      // RepeatedValueBox sit at 3 and 4, which is why RepeatedUIntBox reads 5 and
      // RepeatedKeyValuePairsBox reads 11.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIREBEX.Attic.RepeatedBoolBox), global::BRIREBEX.Attic.RepeatedBoolBox.Parser, new[]{ "Values" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIREBEX.Attic.RepeatedIntBox), global::BRIREBEX.Attic.RepeatedIntBox.Parser, new[]{ "Values" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIREBEX.Attic.RepeatedLongBox), global::BRIREBEX.Attic.RepeatedLongBox.Parser, new[]{ "Values" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIREBEX.Attic.ScalarValueBox), global::BRIREBEX.Attic.ScalarValueBox.Parser, new[]{ "Long", "ULong", "Float", "Double", "Bytes", "SLong" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIREBEX.Attic.RepeatedValueBox), global::BRIREBEX.Attic.RepeatedValueBox.Parser, new[]{ "Bools", "Ints", "Longs", "UInts", "ULongs", "Floats", "Doubles", "SInts", "SLongs", "Kvps", "ComparerId", "ComparerTypeId", "ArrayMetadataId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIREBEX.Attic.RepeatedUIntBox), global::BRIREBEX.Attic.RepeatedUIntBox.Parser, new[]{ "Values" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIREBEX.Attic.RepeatedULongBox), global::BRIREBEX.Attic.RepeatedULongBox.Parser, new[]{ "Values" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIREBEX.Attic.RepeatedFloatBox), global::BRIREBEX.Attic.RepeatedFloatBox.Parser, new[]{ "Values" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIREBEX.Attic.RepeatedDoubleBox), global::BRIREBEX.Attic.RepeatedDoubleBox.Parser, new[]{ "Values" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIREBEX.Attic.RepeatedSIntBox), global::BRIREBEX.Attic.RepeatedSIntBox.Parser, new[]{ "Values" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIREBEX.Attic.RepeatedSLongBox), global::BRIREBEX.Attic.RepeatedSLongBox.Parser, new[]{ "Values" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIREBEX.Attic.RepeatedKeyValuePairsBox), global::BRIREBEX.Attic.RepeatedKeyValuePairsBox.Parser, new[]{ "Keys", "Values" }, null, null, null)
          }));
    }
    #endregion

  }
  #region Messages
  /// <summary>
  /// Holds a list of booleans as field 1. The attribute makes a debugger with Just My Code enabled
  /// step over these members rather than into them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RepeatedBoolBox : pb::IMessage<RepeatedBoolBox> {
    /// <summary>
    /// One parser is shared by all callers. Its factory returns a fresh empty box that the parser
    /// fills through MergeFrom(CodedInputStream), so a parsed box holds only what the input bytes
    /// contained.
    /// </summary>
    private static readonly pb::MessageParser<RepeatedBoolBox> _parser = new pb::MessageParser<RepeatedBoolBox>(() => new RepeatedBoolBox());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<RepeatedBoolBox> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 must match this class's position in the list the static constructor registers; a
      // different index would pair this class with another message's field layout.
      get { return global::BRIREBEX.Attic.PersistenceMessagesReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // Lets code that only holds an IMessage reach the same descriptor as the static property.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RepeatedBoolBox() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RepeatedBoolBox(RepeatedBoolBox other) : this() {
      // Cloning gives the copy its own list, so adding to or clearing one box leaves the other
      // unchanged. A readonly field may be assigned here because this is a constructor, and the
      // assignment replaces the empty list made by the field initializer.
      values_ = other.values_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RepeatedBoolBox Clone() {
      // Goes through the copy constructor, so a box holding [true, false] yields an equal box with
      // a separate list.
      return new RepeatedBoolBox(this);
    }

    /// <summary>Field number for the "values" field.</summary>
    public const int ValuesFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1 shifted left three bits combined with wire type 2 (1 &lt;&lt; 3 | 2). With
    /// this tag the list is written packed: one tag, one length, then one byte per boolean.
    /// </summary>
    private static readonly pb::FieldCodec<bool> _repeated_values_codec
        = pb::FieldCodec.ForBool(10);
    /// <summary>
    /// Values has no setter, so callers change the contents in place through Add, Clear or the
    /// indexer but cannot swap in another list.
    /// </summary>
    private readonly pbc::RepeatedField<bool> values_ = new pbc::RepeatedField<bool>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<bool> Values {
      get { return values_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      // Any object that is not a RepeatedBoolBox turns into null through the as cast, and the
      // typed overload then returns false.
      return Equals(other as RepeatedBoolBox);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(RepeatedBoolBox other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Equality is by content: both lists need the same count and equal elements in the same
      // order, so [true, false] and [false, true] are not equal.
      if(!values_.Equals(other.values_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // Seeding with 1 and XORing in the list's content hash means boxes that are Equal always
      // produce the same hash.
      int hash = 1;
      hash ^= values_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      // Gives JSON for diagnostics. A list that is left empty is omitted entirely, so an empty box
      // prints {}.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // Writes nothing when the list is empty. Otherwise it writes tag 10, the byte length, then
      // the values, so [true, false, true] becomes the bytes 10, 3, 1, 0, 1.
      values_.WriteTo(output, _repeated_values_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      // Agrees with what WriteTo emits. For [true, false, true], one tag byte, one length byte and
      // three value bytes give 5, and an empty list gives 0. Callers that must know the length
      // before writing depend on the two agreeing.
      size += values_.CalculateSize(_repeated_values_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(RepeatedBoolBox other) {
      // A null source is ignored instead of raising an error.
      if (other == null) {
        return;
      }
      // Appends rather than replaces: merging a box holding [true] into one holding [false] leaves
      // [false, true].
      values_.Add(other.values_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or at the current length limit, which ends the
      // loop. Each pass consumes one tagged field.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Fields this box does not recognise are read past and discarded, so writing a parsed
            // box back out leaves them out.
            input.SkipLastField();
            break;
          // Both encodings of field 1 are accepted. Tag 10 is the packed block, and tag 8 (1 << 3
          // | 0) carries one varint element. AddEntriesFrom reads according to the tag it was
          // given, appending in either case.
          case 10:
          case 8: {
            values_.AddEntriesFrom(input, _repeated_values_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Holds a list of signed 32-bit integers as field 1, encoded as plain varints inside one packed
  /// block.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RepeatedIntBox : pb::IMessage<RepeatedIntBox> {
    private static readonly pb::MessageParser<RepeatedIntBox> _parser = new pb::MessageParser<RepeatedIntBox>(() => new RepeatedIntBox());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<RepeatedIntBox> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 is this class's position in the registered list.
      get { return global::BRIREBEX.Attic.PersistenceMessagesReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RepeatedIntBox() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RepeatedIntBox(RepeatedIntBox other) : this() {
      // The copy gets its own list, so changes to one box never show in the other.
      values_ = other.values_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RepeatedIntBox Clone() {
      return new RepeatedIntBox(this);
    }

    /// <summary>Field number for the "values" field.</summary>
    public const int ValuesFieldNumber = 1;
    /// <summary>
    /// ForInt32 writes negative numbers sign-extended to 64 bits, so every negative element costs
    /// ten bytes. RepeatedSIntBox stores the same C# type with a shorter form for small negatives.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_values_codec
        = pb::FieldCodec.ForInt32(10);
    private readonly pbc::RepeatedField<int> values_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<int> Values {
      get { return values_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as RepeatedIntBox);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(RepeatedIntBox other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if(!values_.Equals(other.values_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= values_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      values_.WriteTo(output, _repeated_values_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      // For [1, 2, 3] the total is 1 tag byte, 1 length byte and 3 value bytes, which is 5. For
      // [-1] the element alone takes 10 bytes, so the total is 12.
      size += values_.CalculateSize(_repeated_values_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(RepeatedIntBox other) {
      if (other == null) {
        return;
      }
      // Appends the other box's elements after this box's own, keeping their order.
      values_.Add(other.values_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // Tag 8 carries one unpacked varint and tag 10 carries the packed block. An input may
          // mix both forms, and each appends in the order it arrives.
          case 10:
          case 8: {
            values_.AddEntriesFrom(input, _repeated_values_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Holds a list of signed 64-bit integers as field 1, packed as varints.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RepeatedLongBox : pb::IMessage<RepeatedLongBox> {
    private static readonly pb::MessageParser<RepeatedLongBox> _parser = new pb::MessageParser<RepeatedLongBox>(() => new RepeatedLongBox());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<RepeatedLongBox> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 2 is this class's position in the registered list.
      get { return global::BRIREBEX.Attic.PersistenceMessagesReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RepeatedLongBox() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RepeatedLongBox(RepeatedLongBox other) : this() {
      values_ = other.values_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RepeatedLongBox Clone() {
      return new RepeatedLongBox(this);
    }

    /// <summary>Field number for the "values" field.</summary>
    public const int ValuesFieldNumber = 1;
    /// <summary>
    /// Each element is a varint of one to ten bytes. For example, 300 takes two bytes (172, 2), and
    /// any negative value takes ten.
    /// </summary>
    private static readonly pb::FieldCodec<long> _repeated_values_codec
        = pb::FieldCodec.ForInt64(10);
    private readonly pbc::RepeatedField<long> values_ = new pbc::RepeatedField<long>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<long> Values {
      get { return values_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as RepeatedLongBox);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(RepeatedLongBox other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if(!values_.Equals(other.values_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= values_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      // The protobuf JSON mapping prints 64-bit integers as quoted strings, so a box holding [5]
      // shows the values array with "5" in it.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      values_.WriteTo(output, _repeated_values_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      // For [300] the total is 1 tag byte, 1 length byte and 2 value bytes, which is 4.
      size += values_.CalculateSize(_repeated_values_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(RepeatedLongBox other) {
      if (other == null) {
        return;
      }
      // Appends, so merging [4] into [3] gives [3, 4].
      values_.Add(other.values_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10:
          case 8: {
            // Tag 10 is the packed form and tag 8 a single varint. Both append to the same list.
            values_.AddEntriesFrom(input, _repeated_values_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Holds a list of unsigned 32-bit integers as field 1, packed as varints.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RepeatedUIntBox : pb::IMessage<RepeatedUIntBox> {
    private static readonly pb::MessageParser<RepeatedUIntBox> _parser = new pb::MessageParser<RepeatedUIntBox>(() => new RepeatedUIntBox());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<RepeatedUIntBox> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 5, not 3, because positions 3 and 4 in the registered list belong to ScalarValueBox
      // and RepeatedValueBox.
      get { return global::BRIREBEX.Attic.PersistenceMessagesReflection.Descriptor.MessageTypes[5]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RepeatedUIntBox() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RepeatedUIntBox(RepeatedUIntBox other) : this() {
      values_ = other.values_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RepeatedUIntBox Clone() {
      return new RepeatedUIntBox(this);
    }

    /// <summary>Field number for the "values" field.</summary>
    public const int ValuesFieldNumber = 1;
    /// <summary>
    /// Unsigned varints carry seven bits per byte: 127 fits in one byte, 128 needs two (128, 1),
    /// and uint.MaxValue needs five.
    /// </summary>
    private static readonly pb::FieldCodec<uint> _repeated_values_codec
        = pb::FieldCodec.ForUInt32(10);
    private readonly pbc::RepeatedField<uint> values_ = new pbc::RepeatedField<uint>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<uint> Values {
      get { return values_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as RepeatedUIntBox);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(RepeatedUIntBox other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if(!values_.Equals(other.values_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= values_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      values_.WriteTo(output, _repeated_values_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      size += values_.CalculateSize(_repeated_values_codec);
      // For [127, 128] the total is 1 tag byte, 1 length byte and 1 + 2 value bytes, which is 5.
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(RepeatedUIntBox other) {
      if (other == null) {
        return;
      }
      // Appends the other box's elements in their order.
      values_.Add(other.values_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10:
          case 8: {
            // Handles tag 10 (packed) and tag 8 (one varint) alike, appending either way.
            values_.AddEntriesFrom(input, _repeated_values_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Holds a list of unsigned 64-bit integers as field 1, packed as varints.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RepeatedULongBox : pb::IMessage<RepeatedULongBox> {
    private static readonly pb::MessageParser<RepeatedULongBox> _parser = new pb::MessageParser<RepeatedULongBox>(() => new RepeatedULongBox());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<RepeatedULongBox> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 6 is this class's position in the registered list.
      get { return global::BRIREBEX.Attic.PersistenceMessagesReflection.Descriptor.MessageTypes[6]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RepeatedULongBox() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RepeatedULongBox(RepeatedULongBox other) : this() {
      values_ = other.values_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RepeatedULongBox Clone() {
      return new RepeatedULongBox(this);
    }

    /// <summary>Field number for the "values" field.</summary>
    public const int ValuesFieldNumber = 1;
    /// <summary>
    /// Same varint form as the 32-bit box but over 64 bits, so ulong.MaxValue takes ten bytes.
    /// </summary>
    private static readonly pb::FieldCodec<ulong> _repeated_values_codec
        = pb::FieldCodec.ForUInt64(10);
    private readonly pbc::RepeatedField<ulong> values_ = new pbc::RepeatedField<ulong>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<ulong> Values {
      get { return values_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as RepeatedULongBox);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(RepeatedULongBox other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if(!values_.Equals(other.values_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= values_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      // Unsigned 64-bit numbers also print as quoted strings in the JSON output.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      values_.WriteTo(output, _repeated_values_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      // For [ulong.MaxValue] the total is 1 tag byte, 1 length byte and 10 value bytes, which is
      // 12.
      size += values_.CalculateSize(_repeated_values_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(RepeatedULongBox other) {
      if (other == null) {
        return;
      }
      values_.Add(other.values_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10:
          case 8: {
            // Packed (10) and single-varint (8) forms both append to the list.
            values_.AddEntriesFrom(input, _repeated_values_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Holds a list of 32-bit floats as field 1, packed as fixed-width values rather than varints.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RepeatedFloatBox : pb::IMessage<RepeatedFloatBox> {
    private static readonly pb::MessageParser<RepeatedFloatBox> _parser = new pb::MessageParser<RepeatedFloatBox>(() => new RepeatedFloatBox());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<RepeatedFloatBox> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 7 is this class's position in the registered list.
      get { return global::BRIREBEX.Attic.PersistenceMessagesReflection.Descriptor.MessageTypes[7]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RepeatedFloatBox() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RepeatedFloatBox(RepeatedFloatBox other) : this() {
      values_ = other.values_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RepeatedFloatBox Clone() {
      return new RepeatedFloatBox(this);
    }

    /// <summary>Field number for the "values" field.</summary>
    public const int ValuesFieldNumber = 1;
    /// <summary>
    /// Each float is a fixed 4-byte little-endian value, so a packed block's length is four times
    /// the element count.
    /// </summary>
    private static readonly pb::FieldCodec<float> _repeated_values_codec
        = pb::FieldCodec.ForFloat(10);
    private readonly pbc::RepeatedField<float> values_ = new pbc::RepeatedField<float>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<float> Values {
      get { return values_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as RepeatedFloatBox);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(RepeatedFloatBox other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if(!values_.Equals(other.values_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= values_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      values_.WriteTo(output, _repeated_values_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      // For [1.5f, 2.5f] the total is 1 tag byte, a length byte of 8 and 8 data bytes, which is
      // 10.
      size += values_.CalculateSize(_repeated_values_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(RepeatedFloatBox other) {
      if (other == null) {
        return;
      }
      // Appends the other box's floats after this box's own.
      values_.Add(other.values_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // Unpacked floats arrive with tag 13 (1 << 3 | 5, the 32-bit fixed wire type) rather
          // than tag 8 as in the integer boxes. Tag 10 is still the packed block.
          case 10:
          case 13: {
            values_.AddEntriesFrom(input, _repeated_values_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Holds a list of 64-bit doubles as field 1, packed as fixed-width values.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RepeatedDoubleBox : pb::IMessage<RepeatedDoubleBox> {
    private static readonly pb::MessageParser<RepeatedDoubleBox> _parser = new pb::MessageParser<RepeatedDoubleBox>(() => new RepeatedDoubleBox());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<RepeatedDoubleBox> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 8 is this class's position in the registered list.
      get { return global::BRIREBEX.Attic.PersistenceMessagesReflection.Descriptor.MessageTypes[8]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RepeatedDoubleBox() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RepeatedDoubleBox(RepeatedDoubleBox other) : this() {
      values_ = other.values_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RepeatedDoubleBox Clone() {
      return new RepeatedDoubleBox(this);
    }

    /// <summary>Field number for the "values" field.</summary>
    public const int ValuesFieldNumber = 1;
    /// <summary>
    /// Each double is a fixed 8-byte little-endian value, so the packed length is eight times the
    /// count.
    /// </summary>
    private static readonly pb::FieldCodec<double> _repeated_values_codec
        = pb::FieldCodec.ForDouble(10);
    private readonly pbc::RepeatedField<double> values_ = new pbc::RepeatedField<double>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<double> Values {
      get { return values_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as RepeatedDoubleBox);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(RepeatedDoubleBox other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if(!values_.Equals(other.values_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= values_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      values_.WriteTo(output, _repeated_values_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      // For one value the total is 1 tag byte, a length byte of 8 and 8 data bytes, which is 10.
      // For 20 values the length is 160, which is above 127 and takes two varint bytes, so the
      // total is 1 + 2 + 160 = 163.
      size += values_.CalculateSize(_repeated_values_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(RepeatedDoubleBox other) {
      if (other == null) {
        return;
      }
      // Appends the other box's doubles after this box's own.
      values_.Add(other.values_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // Unpacked doubles use tag 9 (1 << 3 | 1, the 64-bit fixed wire type), while tag 10 is
          // the packed block.
          case 10:
          case 9: {
            values_.AddEntriesFrom(input, _repeated_values_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Holds a list of signed 32-bit integers as field 1, using ZigZag varints so small negative
  /// numbers stay short.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RepeatedSIntBox : pb::IMessage<RepeatedSIntBox> {
    private static readonly pb::MessageParser<RepeatedSIntBox> _parser = new pb::MessageParser<RepeatedSIntBox>(() => new RepeatedSIntBox());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<RepeatedSIntBox> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 9 is this class's position in the registered list.
      get { return global::BRIREBEX.Attic.PersistenceMessagesReflection.Descriptor.MessageTypes[9]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RepeatedSIntBox() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RepeatedSIntBox(RepeatedSIntBox other) : this() {
      values_ = other.values_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RepeatedSIntBox Clone() {
      return new RepeatedSIntBox(this);
    }

    /// <summary>Field number for the "values" field.</summary>
    public const int ValuesFieldNumber = 1;
    /// <summary>
    /// ForSInt32 applies ZigZag before the varint, mapping 0 to 0, -1 to 1, 1 to 2 and -2 to 3.
    /// Numbers from -64 to 63 therefore take one byte.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_values_codec
        = pb::FieldCodec.ForSInt32(10);
    /// <summary>
    /// Values holds ordinary ints. ZigZag exists only on the wire, and the codec undoes it when
    /// reading.
    /// </summary>
    private readonly pbc::RepeatedField<int> values_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<int> Values {
      get { return values_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as RepeatedSIntBox);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(RepeatedSIntBox other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if(!values_.Equals(other.values_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= values_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      values_.WriteTo(output, _repeated_values_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      // For [-1] the total is 1 tag byte, 1 length byte and 1 value byte, which is 3, against 12
      // for the same list in RepeatedIntBox.
      size += values_.CalculateSize(_repeated_values_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(RepeatedSIntBox other) {
      if (other == null) {
        return;
      }
      // Appends the other box's numbers in order.
      values_.Add(other.values_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // ZigZag values travel as varints, so the unpacked form still uses tag 8. Both tags
          // decode through the same codec.
          case 10:
          case 8: {
            values_.AddEntriesFrom(input, _repeated_values_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Holds a list of signed 64-bit integers as field 1, using ZigZag varints.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RepeatedSLongBox : pb::IMessage<RepeatedSLongBox> {
    private static readonly pb::MessageParser<RepeatedSLongBox> _parser = new pb::MessageParser<RepeatedSLongBox>(() => new RepeatedSLongBox());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<RepeatedSLongBox> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 10 is this class's position in the registered list.
      get { return global::BRIREBEX.Attic.PersistenceMessagesReflection.Descriptor.MessageTypes[10]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RepeatedSLongBox() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RepeatedSLongBox(RepeatedSLongBox other) : this() {
      values_ = other.values_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RepeatedSLongBox Clone() {
      return new RepeatedSLongBox(this);
    }

    /// <summary>Field number for the "values" field.</summary>
    public const int ValuesFieldNumber = 1;
    /// <summary>
    /// ZigZag over 64 bits maps -3 to 5 and 3 to 6. long.MinValue maps to ulong.MaxValue and so
    /// takes ten bytes.
    /// </summary>
    private static readonly pb::FieldCodec<long> _repeated_values_codec
        = pb::FieldCodec.ForSInt64(10);
    private readonly pbc::RepeatedField<long> values_ = new pbc::RepeatedField<long>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<long> Values {
      get { return values_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as RepeatedSLongBox);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(RepeatedSLongBox other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if(!values_.Equals(other.values_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= values_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      // The JSON output shows these 64-bit numbers as quoted strings, though they are signed.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      values_.WriteTo(output, _repeated_values_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      // -64 maps to 127 and fits one byte, giving a total of 3 for [-64]. -65 maps to 129 and
      // needs two bytes, giving a total of 4.
      size += values_.CalculateSize(_repeated_values_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(RepeatedSLongBox other) {
      if (other == null) {
        return;
      }
      // Appends the other box's numbers in order.
      values_.Add(other.values_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // Tag 10 is packed and tag 8 a single ZigZag varint; both append.
          case 10:
          case 8: {
            values_.AddEntriesFrom(input, _repeated_values_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Holds two separate lists of unsigned 32-bit integers, keys in field 1 and values in field 2.
  /// Nothing in this class ties their lengths together, so pairing them by position is left to the
  /// code that fills them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RepeatedKeyValuePairsBox : pb::IMessage<RepeatedKeyValuePairsBox> {
    private static readonly pb::MessageParser<RepeatedKeyValuePairsBox> _parser = new pb::MessageParser<RepeatedKeyValuePairsBox>(() => new RepeatedKeyValuePairsBox());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<RepeatedKeyValuePairsBox> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Index 11 is this class's position in the registered list, the last entry.
      get { return global::BRIREBEX.Attic.PersistenceMessagesReflection.Descriptor.MessageTypes[11]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RepeatedKeyValuePairsBox() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RepeatedKeyValuePairsBox(RepeatedKeyValuePairsBox other) : this() {
      // Both lists are cloned, so the copy shares neither list with its source.
      keys_ = other.keys_.Clone();
      values_ = other.values_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public RepeatedKeyValuePairsBox Clone() {
      return new RepeatedKeyValuePairsBox(this);
    }

    /// <summary>Field number for the "keys" field.</summary>
    public const int KeysFieldNumber = 1;
    /// <summary>
    /// Tag 10 is 1 &lt;&lt; 3 | 2, the packed form of field 1.
    /// </summary>
    private static readonly pb::FieldCodec<uint> _repeated_keys_codec
        = pb::FieldCodec.ForUInt32(10);
    private readonly pbc::RepeatedField<uint> keys_ = new pbc::RepeatedField<uint>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<uint> Keys {
      get { return keys_; }
    }

    /// <summary>Field number for the "values" field.</summary>
    public const int ValuesFieldNumber = 2;
    /// <summary>
    /// Tag 18 is 2 &lt;&lt; 3 | 2, the packed form of field 2.
    /// </summary>
    private static readonly pb::FieldCodec<uint> _repeated_values_codec
        = pb::FieldCodec.ForUInt32(18);
    private readonly pbc::RepeatedField<uint> values_ = new pbc::RepeatedField<uint>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<uint> Values {
      get { return values_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as RepeatedKeyValuePairsBox);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(RepeatedKeyValuePairsBox other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Keys are compared before values. Both lists must match in count and in element order.
      if(!keys_.Equals(other.keys_)) return false;
      if(!values_.Equals(other.values_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      // XOR is order-free, so a box whose keys and values lists are swapped hashes the same as the
      // original. Equals still tells the two apart.
      hash ^= keys_.GetHashCode();
      hash ^= values_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // Keys are written before values, so field 1 comes first in the output. Keys [1, 2] with
      // values [7, 8] give the bytes 10, 2, 1, 2, 18, 2, 7, 8.
      keys_.WriteTo(output, _repeated_keys_codec);
      values_.WriteTo(output, _repeated_values_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      // The example above totals 4 + 4 = 8. An empty list contributes nothing for its field, so an
      // empty box sizes to 0.
      size += keys_.CalculateSize(_repeated_keys_codec);
      size += values_.CalculateSize(_repeated_values_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(RepeatedKeyValuePairsBox other) {
      if (other == null) {
        return;
      }
      // Each list is appended on its own: if the other box has two keys and one value, this box
      // gains exactly two keys and one value.
      keys_.Add(other.keys_);
      values_.Add(other.values_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // Tag 10 is the packed key block and tag 8 a single key varint.
          case 10:
          case 8: {
            keys_.AddEntriesFrom(input, _repeated_keys_codec);
            break;
          }
          // Tag 18 is the packed value block and tag 16 (2 << 3 | 0) a single value varint. Keys
          // and values may arrive interleaved, and each still lands in its own list in arrival
          // order.
          case 18:
          case 16: {
            values_.AddEntriesFrom(input, _repeated_values_codec);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
