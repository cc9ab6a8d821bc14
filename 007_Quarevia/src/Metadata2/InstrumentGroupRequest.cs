/*
 * Carries one optional string, the instrument group id, and converts it to and from the protobuf
 * wire format. The field tracks presence: a null backing field means unset. HasInstrumentGroupId
 * reports this, and it decides whether the field is written, sized, hashed or merged. The getter
 * hides the null by returning an empty string, so an unset id and an explicitly set empty id read
 * the same but differ in HasInstrumentGroupId and on the wire. Reading goes through Parser or
 * MergeFrom(CodedInputStream) into InternalMergeFrom, and writing goes through WriteTo into
 * InternalWriteTo. Unrecognised fields are kept in _unknownFields for the round trip.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages, Enums, Extensions and EnumMethods

namespace Metadata2 {
  [global::System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
  public sealed class InstrumentGroupRequest : pb::IMessage<InstrumentGroupRequest>
      , pb::IDeepCloneable<InstrumentGroupRequest>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Stays null until an unrecognised field is read or merged in. Each use checks for null before
    /// touching it.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>Field number for the "instrument_group_id" field.</summary>
    public const int InstrumentGroupIdFieldNumber = 1;
    /// <summary>
    /// Null means unset. The setter never stores null, so only the initial state,
    /// ClearInstrumentGroupId or copying an unset message leave it null.
    /// </summary>
    private string instrumentGroupId_;
    /// <summary>
    /// Returned by the getter while the field is unset.
    /// </summary>
    private static readonly string InstrumentGroupIdDefaultValue = "";

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<InstrumentGroupRequest> Parser { get { return _parser; } }
    /// <summary>
    /// Each parse starts from a fresh instance with the id unset.
    /// </summary>
    private static readonly pb::MessageParser<InstrumentGroupRequest> _parser = new pb::MessageParser<InstrumentGroupRequest>(() => new InstrumentGroupRequest());

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks the descriptor up by position in the shared Metadata2Reflection file descriptor, so
      // the index has to match where this message sits in that list.
      get { return global::Metadata2.Metadata2Reflection.Descriptor.MessageTypes[14]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InstrumentGroupRequest() {
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InstrumentGroupRequest(InstrumentGroupRequest other) : this() {
      // Strings are immutable, so sharing the reference is enough. Copying a null keeps an unset
      // id unset in the clone.
      instrumentGroupId_ = other.instrumentGroupId_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InstrumentGroupRequest Clone() {
      return new InstrumentGroupRequest(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string InstrumentGroupId {
      get { return instrumentGroupId_ ?? InstrumentGroupIdDefaultValue; }
      set {
        // CheckNotNull throws on null, so the only way to unset the field is
        // ClearInstrumentGroupId.
        instrumentGroupId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "instrument_group_id" field is set</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HasInstrumentGroupId {
      get { return instrumentGroupId_ != null; }
    }
    /// <summary>Clears the value of the "instrument_group_id" field</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void ClearInstrumentGroupId() {
      instrumentGroupId_ = null;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as InstrumentGroupRequest);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(InstrumentGroupRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares through the getter, so here an unset id and an id set to the empty string count
      // as equal.
      if (InstrumentGroupId != other.InstrumentGroupId) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Only a set id feeds the hash. An unset one leaves the starting value untouched.
      if (HasInstrumentGroupId) hash ^= InstrumentGroupId.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Presence decides, not the value, so an id set to the empty string is still written as tag
      // 10 followed by a zero length.
      if (HasInstrumentGroupId) {
        // 10 is field 1 with wire type 2: (1 << 3) | 2.
        output.WriteRawTag(10);
        output.WriteString(InstrumentGroupId);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (HasInstrumentGroupId) {
        // One byte for tag 10, plus the length prefix and the UTF-8 bytes. For an id of "abc" that
        // is 1 + 1 + 3 = 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(InstrumentGroupId);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(InstrumentGroupRequest other) {
      if (other == null) {
        return;
      }
      // Only a set id overwrites this one. Merging from a message with an unset id keeps the
      // current value, while a set empty id replaces it.
      if (other.HasInstrumentGroupId) {
        InstrumentGroupId = other.InstrumentGroupId;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      // The low three bits of a tag hold the wire type, and 4 means end-group.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Any tag other than 10 is kept as an unknown field rather than rejected, including
            // field 1 with another wire type.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // A later occurrence of field 1 replaces an earlier one, so the last value in the
            // stream wins.
            InstrumentGroupId = input.ReadString();
            break;
          }
        }
      }
    }

  }

}

#endregion
