/*
 * Defines GoFlat, a serializable Google.Protobuf message with a repeated signed account id list
 * (field 1), a repeated unsigned contract id list (field 5), a Timestamp (field 2), an optional
 * string (field 3) and an optional unsigned number (field 4), plus extension support. Reading goes
 * through InternalMergeFrom, which dispatches on wire tags. Writing goes through InternalWriteTo,
 * and CalculateSize must count exactly the same bytes that it emits. Presence of field 4 is
 * tracked in a bit of _hasBits0, while presence of field 3 and the timestamp is tracked by their
 * fields being non-null. Unrecognized and extension fields are kept so they survive a
 * parse-and-write round trip.
 */
#pragma warning disable 1591, 0079, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Order2 {

#region Messages
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed class GoFlat : pb::IExtendableMessage<GoFlat>, pb::IBufferMessage {
  /// <summary>
  /// Factory that gives the shared parser a fresh empty GoFlat to fill from input.
  /// </summary>
  private static readonly pb::MessageParser<GoFlat> _parser = new pb::MessageParser<GoFlat>(() => new GoFlat());
  /// <summary>
  /// Holds fields that match neither a known case nor a registered extension; it stays null until
  /// the first such field is read.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bit 0 records whether SpeculationType was explicitly set; no other bits are used here.
  /// </summary>
  private int _hasBits0;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<GoFlat> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Looks up this message's descriptor by its position, 25, in Order2Reflection's message list.
    get { return global::Order2.Order2Reflection.Descriptor.MessageTypes[25]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public GoFlat() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public GoFlat(GoFlat other) : this() {
    // Copying the has-bits keeps SpeculationType's set/unset state, not just its value.
    _hasBits0 = other._hasBits0;
    accountIds_ = other.accountIds_.Clone();
    contractIds_ = other.contractIds_.Clone();
    // The timestamp is cloned so the copy and the source never share a mutable submessage; an
    // unset (null) timestamp stays null.
    whenUtcTimestamp_ = other.whenUtcTimestamp_ != null ? other.whenUtcTimestamp_.Clone() : null;
    // Copying the raw field keeps null, so an unset string stays unset in the copy.
    executionSourceCode_ = other.executionSourceCode_;
    speculationType_ = other.speculationType_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    _extensions = pb::ExtensionSet.Clone(other._extensions);
}

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public GoFlat Clone() {
    return new GoFlat(this);
  }

  /// <summary>Field number for the "account_ids" field.</summary>
  public const int AccountIdsFieldNumber = 1;
  /// <summary>
  /// Tag 8 is field 1 with varint wire type, so elements are written one tag per value; ForSInt32
  /// zigzag-encodes them, so -1 becomes 1 and 1 becomes 2, which keeps small negatives short.
  /// </summary>
  private static readonly pb::FieldCodec<int> _repeated_accountIds_codec
      = pb::FieldCodec.ForSInt32(8U);
  private readonly pbc::RepeatedField<int> accountIds_ = new pbc::RepeatedField<int>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<int> AccountIds {
    get { return accountIds_; }
  }

  /// <summary>Field number for the "contract_ids" field.</summary>
  public const int ContractIdsFieldNumber = 5;
  /// <summary>
  /// Tag 40 is field 5 with varint wire type, so contract ids are also written unpacked, one tag
  /// per value.
  /// </summary>
  private static readonly pb::FieldCodec<uint> _repeated_contractIds_codec
      = pb::FieldCodec.ForUInt32(40U);
  private readonly pbc::RepeatedField<uint> contractIds_ = new pbc::RepeatedField<uint>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<uint> ContractIds {
    get { return contractIds_; }
  }

  /// <summary>Field number for the "when_utc_timestamp" field.</summary>
  public const int WhenUtcTimestampFieldNumber = 2;
  private global::Google.Protobuf.WellKnownTypes.Timestamp whenUtcTimestamp_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::Google.Protobuf.WellKnownTypes.Timestamp WhenUtcTimestamp {
    get { return whenUtcTimestamp_; }
    set {
      whenUtcTimestamp_ = value;
    }
  }

  /// <summary>Field number for the "execution_source_code" field.</summary>
  public const int ExecutionSourceCodeFieldNumber = 3;
  /// <summary>
  /// Returned when the string is unset, so the getter never yields null; use HasExecutionSourceCode
  /// to tell unset from an explicit empty string.
  /// </summary>
  private readonly static string ExecutionSourceCodeDefaultValue = "";

  private string executionSourceCode_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string ExecutionSourceCode {
    get { return executionSourceCode_ ?? ExecutionSourceCodeDefaultValue; }
    set {
      // Null is rejected here, so the only way to unset the field is ClearExecutionSourceCode.
      executionSourceCode_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "execution_source_code" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasExecutionSourceCode {
    get { return executionSourceCode_ != null; }
  }
  /// <summary>Clears the value of the "execution_source_code" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearExecutionSourceCode() {
    executionSourceCode_ = null;
  }

  /// <summary>Field number for the "speculation_type" field.</summary>
  public const int SpeculationTypeFieldNumber = 4;
  private readonly static uint SpeculationTypeDefaultValue = 0;

  private uint speculationType_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public uint SpeculationType {
    // When bit 0 is clear the default 0 is returned. Explicitly setting 0 still sets the bit, so
    // the value is then written with tag 32.
    get { if ((_hasBits0 & 1) != 0) { return speculationType_; } else { return SpeculationTypeDefaultValue; } }
    set {
      _hasBits0 |= 1;
      speculationType_ = value;
    }
  }
  /// <summary>Gets whether the "speculation_type" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasSpeculationType {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "speculation_type" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearSpeculationType() {
    // Only the bit is cleared; the stale value stays in speculationType_ but is hidden by the
    // getter.
    _hasBits0 &= ~1;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as GoFlat);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(GoFlat other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if(!accountIds_.Equals(other.accountIds_)) return false;
    if(!contractIds_.Equals(other.contractIds_)) return false;
    if (!object.Equals(WhenUtcTimestamp, other.WhenUtcTimestamp)) return false;
    // Compares values returned by the getters, so an unset string and one explicitly set to empty
    // compare equal here; the same holds for SpeculationType and 0.
    if (ExecutionSourceCode != other.ExecutionSourceCode) return false;
    if (SpeculationType != other.SpeculationType) return false;
    if (!Equals(_extensions, other._extensions)) {
      return false;
    }
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    hash ^= accountIds_.GetHashCode();
    hash ^= contractIds_.GetHashCode();
    if (whenUtcTimestamp_ != null) hash ^= WhenUtcTimestamp.GetHashCode();
    // Optional fields contribute to the hash only when present.
    if (HasExecutionSourceCode) hash ^= ExecutionSourceCode.GetHashCode();
    if (HasSpeculationType) hash ^= SpeculationType.GetHashCode();
    if (_extensions != null) {
      hash ^= _extensions.GetHashCode();
    }
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Fields are written in ascending field-number order: 1, 2, 3, 4, 5, then extensions and
    // unknown fields.
    accountIds_.WriteTo(ref output, _repeated_accountIds_codec);
    if (whenUtcTimestamp_ != null) {
      // 18 is field 2 with length-delimited wire type; WriteMessage writes the length prefix
      // before the timestamp body.
      output.WriteRawTag(18);
      output.WriteMessage(WhenUtcTimestamp);
    }
    if (HasExecutionSourceCode) {
      output.WriteRawTag(26);
      output.WriteString(ExecutionSourceCode);
    }
    if (HasSpeculationType) {
      output.WriteRawTag(32);
      output.WriteUInt32(SpeculationType);
    }
    contractIds_.WriteTo(ref output, _repeated_contractIds_codec);
    if (_extensions != null) {
      _extensions.WriteTo(ref output);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    size += accountIds_.CalculateSize(_repeated_accountIds_codec);
    size += contractIds_.CalculateSize(_repeated_contractIds_codec);
    if (whenUtcTimestamp_ != null) {
      // Each single-byte tag adds 1 because field numbers below 16 encode in one tag byte;
      // repeated fields count their own tags through the codec.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(WhenUtcTimestamp);
    }
    if (HasExecutionSourceCode) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ExecutionSourceCode);
    }
    if (HasSpeculationType) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(SpeculationType);
    }
    if (_extensions != null) {
      size += _extensions.CalculateSize();
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(GoFlat other) {
    if (other == null) {
      return;
    }
    // Repeated values are appended, not replaced, and duplicates are kept.
    accountIds_.Add(other.accountIds_);
    contractIds_.Add(other.contractIds_);
    if (other.whenUtcTimestamp_ != null) {
      if (whenUtcTimestamp_ == null) {
        WhenUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
      }
      // An existing timestamp is merged field by field rather than replaced.
      WhenUtcTimestamp.MergeFrom(other.WhenUtcTimestamp);
    }
    // Scalars overwrite only when the other message has them set, so unset fields in other never
    // erase values here.
    if (other.HasExecutionSourceCode) {
      ExecutionSourceCode = other.ExecutionSourceCode;
    }
    if (other.HasSpeculationType) {
      SpeculationType = other.SpeculationType;
    }
    pb::ExtensionSet.MergeFrom(ref _extensions, other._extensions);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 marks the end of a group, which means this message was nested in a group and its
    // data stops here.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Unknown tags are first offered to registered extensions; only if none claims the tag
          // is it stored as an unknown field.
          if (pb::ExtensionSet.TryMergeFieldFrom(ref _extensions, ref input)) {
            continue;
          }
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        // Tag 10 is the packed, length-delimited form of field 1, so both packed and unpacked
        // encodings are accepted.
        case 10:
        case 8: {
          accountIds_.AddEntriesFrom(ref input, _repeated_accountIds_codec);
          break;
        }
        case 18: {
          // A timestamp that occurs more than once is merged into the same instance.
          if (whenUtcTimestamp_ == null) {
            WhenUtcTimestamp = new global::Google.Protobuf.WellKnownTypes.Timestamp();
          }
          input.ReadMessage(WhenUtcTimestamp);
          break;
        }
        case 26: {
          // If the tag repeats, the last string read wins, and the setter also marks the field
          // present.
          ExecutionSourceCode = input.ReadString();
          break;
        }
        case 32: {
          // Going through the setter sets bit 0, so a parsed 0 counts as present.
          SpeculationType = input.ReadUInt32();
          break;
        }
        // Tag 42 is the packed form of field 5 and tag 40 the unpacked one; both append to
        // contract ids.
        case 42:
        case 40: {
          contractIds_.AddEntriesFrom(ref input, _repeated_contractIds_codec);
          break;
        }
      }
    }
  }

  /// <summary>
  /// Stays null until an extension is set or parsed; the ExtensionSet helpers take it by ref so
  /// they can create it on demand.
  /// </summary>
  private pb::ExtensionSet<GoFlat> _extensions;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  private pb::ExtensionSet<GoFlat> _Extensions { get { return _extensions; } }

  public TValue GetExtension<TValue>(pb::Extension<GoFlat, TValue> extension) {
    return pb::ExtensionSet.Get(ref _extensions, extension);
  }
  public pbc::RepeatedField<TValue> GetExtension<TValue>(pb::RepeatedExtension<GoFlat, TValue> extension) {
    return pb::ExtensionSet.Get(ref _extensions, extension);
  }
  /// <summary>
  /// Unlike GetExtension, this stores an empty list when none exists, so items added to the
  /// returned list are kept in the message.
  /// </summary>
  public pbc::RepeatedField<TValue> GetOrInitializeExtension<TValue>(pb::RepeatedExtension<GoFlat, TValue> extension) {
    return pb::ExtensionSet.GetOrInitialize(ref _extensions, extension);
  }
  public void SetExtension<TValue>(pb::Extension<GoFlat, TValue> extension, TValue value) {
    pb::ExtensionSet.Set(ref _extensions, extension, value);
  }
  public bool HasExtension<TValue>(pb::Extension<GoFlat, TValue> extension) {
    return pb::ExtensionSet.Has(ref _extensions, extension);
  }
  public void ClearExtension<TValue>(pb::Extension<GoFlat, TValue> extension) {
    pb::ExtensionSet.Clear(ref _extensions, extension);
  }
  public void ClearExtension<TValue>(pb::RepeatedExtension<GoFlat, TValue> extension) {
    pb::ExtensionSet.Clear(ref _extensions, extension);
  }
}

#endregion

}

#endregion Designer generated code
