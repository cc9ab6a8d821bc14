/*
 * Holds a list of InstrumentGroupItem messages and converts it to and from the protobuf wire
 * format. Reading goes through Parser or MergeFrom(CodedInputStream), which hand the buffer to
 * InternalMergeFrom. Writing goes through WriteTo, which hands off to InternalWriteTo, and
 * CalculateSize has to agree byte for byte with what InternalWriteTo emits. Fields this type does
 * not recognise are kept in _unknownFields so they survive a read-then-write round trip. Equality,
 * hashing, cloning and merging all cover exactly two things: the instrument list and the unknown
 * fields.
 */
using System;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages, Enums, Extensions and EnumMethods

namespace Metadata2 {

  [global::System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
  public sealed class InstrumentGroupReport : pb::IMessage<InstrumentGroupReport>
      , pb::IDeepCloneable<InstrumentGroupReport>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Stays null until an unrecognised field is read or merged in. Every use checks for null
    /// first, so a message without unknown fields writes and sizes nothing extra for them.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>Field number for the "instruments" field.</summary>
    public const int InstrumentsFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field number 1 with wire type 2 (length-delimited): (1 &lt;&lt; 3) | 2 = 10. Each
    /// item is written as its own tagged, length-prefixed entry and is read back with
    /// InstrumentGroupItem.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<InstrumentGroupItem> _repeated_instruments_codec
        = pb::FieldCodec.ForMessage(10, global::Metadata2.InstrumentGroupItem.Parser);
    /// <summary>
    /// The list is readonly and never null, so callers change it through Instruments instead of
    /// replacing it. An empty list writes zero bytes.
    /// </summary>
    private readonly pbc::RepeatedField<global::Metadata2.InstrumentGroupItem> instruments_ = new pbc::RepeatedField<global::Metadata2.InstrumentGroupItem>();

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<InstrumentGroupReport> Parser { get { return _parser; } }
    /// <summary>
    /// Each parse starts from a fresh, empty instance created by this factory.
    /// </summary>
    private static readonly pb::MessageParser<InstrumentGroupReport> _parser = new pb::MessageParser<InstrumentGroupReport>(() => new InstrumentGroupReport());

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks the descriptor up by position in the shared Metadata2Reflection file descriptor, so
      // the index has to match where this message sits in that list.
      get { return global::Metadata2.Metadata2Reflection.Descriptor.MessageTypes[15]; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InstrumentGroupReport() {
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InstrumentGroupReport(InstrumentGroupReport other) : this() {
      // Clones the list rather than sharing it, so adding to or removing from the copy's
      // Instruments leaves the source untouched.
      instruments_ = other.instruments_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InstrumentGroupReport Clone() {
      return new InstrumentGroupReport(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Metadata2.InstrumentGroupItem> Instruments {
      get { return instruments_; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as InstrumentGroupReport);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(InstrumentGroupReport other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField equality compares the counts and then the items in order, so the same items
      // in a different order are unequal.
      if(!instruments_.Equals(other.instruments_)) return false;
      // The static object.Equals treats two null unknown-field sets as equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in each part. The unknown fields contribute only when present, which
      // matches how Equals treats them.
      int hash = 1;
      hash ^= instruments_.GetHashCode();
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
      // WriteRawMessage calls back into InternalWriteTo below.
      output.WriteRawMessage(this);
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Known fields are written before the preserved unknown ones.
      instruments_.WriteTo(ref output, _repeated_instruments_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Uses the same codec as writing, so the size counts each item's tag, length prefix and body
      // exactly as InternalWriteTo emits them.
      size += instruments_.CalculateSize(_repeated_instruments_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(InstrumentGroupReport other) {
      // A null source is ignored rather than rejected.
      if (other == null) {
        return;
      }
      // Appends the other message's items after the existing ones instead of replacing them, so
      // merging two reports that hold the same items leaves each item twice.
      instruments_.Add(other.instruments_);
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
      // ReadTag returns 0 at the end of the input, and that ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      // The low three bits of a tag hold the wire type, and 4 means end-group.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Any tag other than 10 is stored as an unknown field instead of failing. This
            // includes field 1 sent with another wire type, for example tag 8.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // Each occurrence of tag 10 adds one item, so entries accumulate across the stream.
            instruments_.AddEntriesFrom(ref input, _repeated_instruments_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion
