/*
 * Defines a Protocol Buffers message that pairs an optional string symbol (field 1) with an
 * optional uint type code (field 2). Symbol presence is recorded by null and Type presence by bit
 * 0 of _hasBits0. Each field can therefore be unset, set to its default, or set to another value,
 * and only set fields are written, sized or hashed. MergeFrom and parsing overwrite a field only
 * when the source sets it, and unknown tags are kept for re-serialization.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Rules1 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class MarketVariable : pb::IMessage<MarketVariable>, pb::IBufferMessage {
  private static readonly pb::MessageParser<MarketVariable> _parser = new pb::MessageParser<MarketVariable>(() => new MarketVariable());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bit 0 (value 1) marks Type as set; no other bit is used in this class.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<MarketVariable> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::Rules1.Rules1Reflection.Descriptor.MessageTypes[12]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public MarketVariable() {
    OnConstruction();
  }

  partial void OnConstruction();

  public MarketVariable(MarketVariable other) : this() {
    // Copying the bits along with the values keeps presence the same, so an explicit Type = 0
    // stays distinct from an unset Type.
    _hasBits0 = other._hasBits0;
    symbol_ = other.symbol_;
    type_ = other.type_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public MarketVariable Clone() {
    return new MarketVariable(this);
  }

  /// <summary>Field number for the "symbol" field.</summary>
  public const int SymbolFieldNumber = 1;
  private readonly static string SymbolDefaultValue = "";

  private string symbol_;
  public string Symbol {
    // An unset symbol reads as the empty string; HasSymbol tells the two apart.
    get { return symbol_ ?? SymbolDefaultValue; }
    set {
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

  /// <summary>Field number for the "type" field.</summary>
  public const int TypeFieldNumber = 2;
  private readonly static uint TypeDefaultValue = 0;

  private uint type_;
  public uint Type {
    // Returns the stored value only while bit 0 is set; after ClearType the old type_ value
    // remains but is ignored.
    get { if ((_hasBits0 & 1) != 0) { return type_; } else { return TypeDefaultValue; } }
    set {
      // Marks the field as present even for 0, so HasType becomes true and the field is written.
      _hasBits0 |= 1;
      type_ = value;
    }
  }
  /// <summary>Gets whether the "type" field is set</summary>
  public bool HasType {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "type" field</summary>
  public void ClearType() {
    // Clears only the bit; type_ keeps its old value, which the getter ignores.
    _hasBits0 &= ~1;
  }

  public override bool Equals(object other) {
    return Equals(other as MarketVariable);
  }

  public bool Equals(MarketVariable other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Symbol != other.Symbol) return false;
    // Compared through the getters, so presence itself is not part of equality.
    if (Type != other.Type) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasSymbol) hash ^= Symbol.GetHashCode();
    if (HasType) hash ^= Type.GetHashCode();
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
      // Tag 10 is field 1, length-delimited: (1 << 3) | 2.
      output.WriteRawTag(10);
      output.WriteString(Symbol);
    }
    if (HasType) {
      // Tag 16 is field 2 as a varint: (2 << 3) | 0.
      output.WriteRawTag(16);
      output.WriteUInt32(Type);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasSymbol) {
      // The tag byte plus the length prefix and the UTF-8 bytes.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Symbol);
    }
    if (HasType) {
      // The tag byte plus the varint. Type = 5 needs 1 byte, so 2 in all; Type = 200 needs 2
      // bytes, so 3.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Type);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(MarketVariable other) {
    if (other == null) {
      return;
    }
    // Only fields set in the source overwrite, so merging a message that has just Symbol leaves
    // this Type unchanged.
    if (other.HasSymbol) {
      Symbol = other.Symbol;
    }
    if (other.HasType) {
      Type = other.Type;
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
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          Symbol = input.ReadString();
          break;
        }
        case 16: {
          // Goes through the setter so bit 0 is raised. The value is stored even if it matches no
          // Types.Type member.
          Type = input.ReadUInt32();
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the MarketVariable message type.</summary>
  public static partial class Types {
    /// <summary>
    /// Members start at 1, so the default 0 returned for an unset Type matches none of them.
    /// </summary>
    public enum Type {
      [pbr::OriginalName("TYPE_LAST_TRADE_NET_CHANGE")] LastTradeNetChange = 1,
      [pbr::OriginalName("TYPE_LAST_TRADE_NET_CHANGE_PC")] LastTradeNetChangePc = 2,
      [pbr::OriginalName("TYPE_LAST_TRADE_PRICE")] LastTradePrice = 3,
      [pbr::OriginalName("TYPE_LAST_TRADE_VOLUME")] LastTradeVolume = 4,
      [pbr::OriginalName("TYPE_CONTRACT_TOTAL_VOLUME")] ContractTotalVolume = 5,
      [pbr::OriginalName("TYPE_BID_ASK_SPREAD")] BidAskSpread = 6,
      [pbr::OriginalName("TYPE_TODAYS_HIGH")] TodaysHigh = 7,
      [pbr::OriginalName("TYPE_TODAYS_LOW")] TodaysLow = 8,
    }

  }
  #endregion

}

}

#endregion Designer generated code
