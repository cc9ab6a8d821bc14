/*
 * Stores one optional string, Symbol, as a protobuf message in which a null backing field means
 * unset. Parsing through Parser or MergeFrom(CodedInputStream) fills that field and keeps any
 * unrecognised fields. InternalWriteTo and CalculateSize emit both, so a read-then-write round
 * trip keeps the unknown data. Clone, Equals and GetHashCode cover the same two pieces of state.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Rules1 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class StudySymbol : pb::IMessage<StudySymbol>, pb::IBufferMessage {
  private static readonly pb::MessageParser<StudySymbol> _parser = new pb::MessageParser<StudySymbol>(() => new StudySymbol());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<StudySymbol> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Rules1.Rules1Reflection.Descriptor.MessageTypes[14]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public StudySymbol() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// The string reference can be shared because .NET strings are immutable. The unknown-field set
  /// is cloned, so later merges into the copy leave the source unchanged.
  /// </summary>
  public StudySymbol(StudySymbol other) : this() {
    symbol_ = other.symbol_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public StudySymbol Clone() {
    return new StudySymbol(this);
  }

  /// <summary>Field number for the "symbol" field.</summary>
  public const int SymbolFieldNumber = 1;
  private readonly static string SymbolDefaultValue = "";

  private string symbol_;
  public string Symbol {
    // An unset field reads as SymbolDefaultValue, so this getter cannot tell unset from
    // set-to-default; HasSymbol can.
    get { return symbol_ ?? SymbolDefaultValue; }
    set {
      // Null is rejected with an exception here, which reserves a null symbol_ for the unset state
      // of a fresh or cleared instance.
      symbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "symbol" field is set</summary>
  public bool HasSymbol {
    get { return symbol_ != null; }
  }
  /// <summary>Clears the value of the "symbol" field</summary>
  public void ClearSymbol() {
    symbol_ = null;
  }

  public override bool Equals(object other) {
    return Equals(other as StudySymbol);
  }

  public bool Equals(StudySymbol other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Symbol != other.Symbol) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasSymbol) hash ^= Symbol.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasSymbol) {
      // Tag 10 is field 1 with wire type 2 (length-delimited), since (1 << 3) | 2 = 10.
      output.WriteRawTag(10);
      output.WriteString(Symbol);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasSymbol) {
      // This is one byte for the tag plus the string's length prefix and UTF-8 bytes. For "abc"
      // that is 1 + 1 + 3 = 5.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Symbol);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(StudySymbol other) {
    if (other == null) {
      return;
    }
    if (other.HasSymbol) {
      // Only a set field overwrites this one, so merging a message whose symbol is unset keeps the
      // current value.
      Symbol = other.Symbol;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Tags other than 10 go into _unknownFields instead of being dropped, and
          // InternalWriteTo writes them back out.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // If field 1 appears more than once on the wire, each occurrence overwrites the previous
          // one, so the last wins.
          Symbol = input.ReadString();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
