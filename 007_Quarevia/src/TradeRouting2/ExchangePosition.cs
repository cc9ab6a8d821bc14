/*
 * Holds a position record as a protobuf message and converts it to and from the wire format. The
 * record has a snapshot flag, a uint contract id, a double realized profit or loss, a list of
 * ExchangeOpenPosition entries and a list of AccountExtraAttribute entries. The three scalars
 * share _hasBits0 for presence, so each can be told apart from its default. The two lists have no
 * presence and are simply empty when absent. Reading goes from MergeFrom(CodedInputStream) into
 * InternalMergeFrom, which hands each open-position entry to ExchangeOpenPosition's parser.
 * Writing goes from WriteTo into InternalWriteTo, and CalculateSize mirrors its byte count.
 * ExchangePositionStatus carries these records in its positions list.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace TradeRouting2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class ExchangePosition : pb::IMessage<ExchangePosition>, pb::IBufferMessage {
  private static readonly pb::MessageParser<ExchangePosition> _parser = new pb::MessageParser<ExchangePosition>(() => new ExchangePosition());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bits: 1 marks IsSnapshot, 2 marks ContractId and 4 marks RealizedProfitLoss. The
  /// getters fall back to the defaults whenever a bit is clear.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<ExchangePosition> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::TradeRouting2.TradeRouting2Reflection.Descriptor.MessageTypes[15]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public ExchangePosition() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Scalars and presence bits are copied as they are. Both lists are cloned together with their
  /// ExchangeOpenPosition and attribute elements, so the copy can be changed without touching the
  /// source.
  /// </summary>
  public ExchangePosition(ExchangePosition other) : this() {
    _hasBits0 = other._hasBits0;
    isSnapshot_ = other.isSnapshot_;
    contractId_ = other.contractId_;
    realizedProfitLoss_ = other.realizedProfitLoss_;
    openPositions_ = other.openPositions_.Clone();
    extraAttributes_ = other.extraAttributes_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public ExchangePosition Clone() {
    return new ExchangePosition(this);
  }

  /// <summary>Field number for the "is_snapshot" field.</summary>
  public const int IsSnapshotFieldNumber = 1;
  private readonly static bool IsSnapshotDefaultValue = false;

  private bool isSnapshot_;
  public bool IsSnapshot {
    // An unset flag reads as false, the same as an explicit false; only HasIsSnapshot tells them
    // apart.
    get { if ((_hasBits0 & 1) != 0) { return isSnapshot_; } else { return IsSnapshotDefaultValue; } }
    set {
      _hasBits0 |= 1;
      isSnapshot_ = value;
    }
  }
  /// <summary>Gets whether the "is_snapshot" field is set</summary>
  public bool HasIsSnapshot {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "is_snapshot" field</summary>
  public void ClearIsSnapshot() {
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "contract_id" field.</summary>
  public const int ContractIdFieldNumber = 2;
  private readonly static uint ContractIdDefaultValue = 0;

  private uint contractId_;
  public uint ContractId {
    // An unset ContractId and an explicit 0 read the same, so check HasContractId before relying
    // on a value of 0.
    get { if ((_hasBits0 & 2) != 0) { return contractId_; } else { return ContractIdDefaultValue; } }
    set {
      _hasBits0 |= 2;
      contractId_ = value;
    }
  }
  /// <summary>Gets whether the "contract_id" field is set</summary>
  public bool HasContractId {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "contract_id" field</summary>
  public void ClearContractId() {
    // Only bit 2 is dropped; the old contractId_ stays stored but is no longer visible through the
    // getter or written out.
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "realized_profit_loss" field.</summary>
  public const int RealizedProfitLossFieldNumber = 3;
  private readonly static double RealizedProfitLossDefaultValue = 0D;

  private double realizedProfitLoss_;
  public double RealizedProfitLoss {
    get { if ((_hasBits0 & 4) != 0) { return realizedProfitLoss_; } else { return RealizedProfitLossDefaultValue; } }
    set {
      _hasBits0 |= 4;
      realizedProfitLoss_ = value;
    }
  }
  /// <summary>Gets whether the "realized_profit_loss" field is set</summary>
  public bool HasRealizedProfitLoss {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "realized_profit_loss" field</summary>
  public void ClearRealizedProfitLoss() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "open_positions" field.</summary>
  public const int OpenPositionsFieldNumber = 4;
  /// <summary>
  /// Tag 34 is field 4 with wire type 2 (4 &lt;&lt; 3 | 2). Each open position is written as its
  /// own length-prefixed nested message and read back with ExchangeOpenPosition.Parser.
  /// </summary>
  private static readonly pb::FieldCodec<global::TradeRouting2.ExchangeOpenPosition> _repeated_openPositions_codec
      = pb::FieldCodec.ForMessage(34, global::TradeRouting2.ExchangeOpenPosition.Parser);
  private readonly pbc::RepeatedField<global::TradeRouting2.ExchangeOpenPosition> openPositions_ = new pbc::RepeatedField<global::TradeRouting2.ExchangeOpenPosition>();
  public pbc::RepeatedField<global::TradeRouting2.ExchangeOpenPosition> OpenPositions {
    get { return openPositions_; }
  }

  /// <summary>Field number for the "extra_attributes" field.</summary>
  public const int ExtraAttributesFieldNumber = 5;
  /// <summary>
  /// Tag 42 is field 5, length-delimited, with one nested message per attribute.
  /// </summary>
  private static readonly pb::FieldCodec<global::TradeRouting2.AccountExtraAttribute> _repeated_extraAttributes_codec
      = pb::FieldCodec.ForMessage(42, global::TradeRouting2.AccountExtraAttribute.Parser);
  private readonly pbc::RepeatedField<global::TradeRouting2.AccountExtraAttribute> extraAttributes_ = new pbc::RepeatedField<global::TradeRouting2.AccountExtraAttribute>();
  public pbc::RepeatedField<global::TradeRouting2.AccountExtraAttribute> ExtraAttributes {
    get { return extraAttributes_; }
  }

  public override bool Equals(object other) {
    return Equals(other as ExchangePosition);
  }

  public bool Equals(ExchangePosition other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // The getters are compared, so an unset scalar equals one explicitly set to its default.
    if (IsSnapshot != other.IsSnapshot) return false;
    if (ContractId != other.ContractId) return false;
    // Bit-pattern comparison, so NaN equals NaN while 0.0 and -0.0 differ.
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(RealizedProfitLoss, other.RealizedProfitLoss)) return false;
    // List equality checks the count and then each element in order using its own Equals, so the
    // same open positions in a different order are not equal.
    if(!openPositions_.Equals(other.openPositions_)) return false;
    if(!extraAttributes_.Equals(other.extraAttributes_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    // Scalars contribute only when present; both lists always contribute, even when empty.
    int hash = 1;
    if (HasIsSnapshot) hash ^= IsSnapshot.GetHashCode();
    if (HasContractId) hash ^= ContractId.GetHashCode();
    if (HasRealizedProfitLoss) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(RealizedProfitLoss);
    hash ^= openPositions_.GetHashCode();
    hash ^= extraAttributes_.GetHashCode();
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

  /// <summary>
  /// Present scalars are written in field order with raw tags 8 (bool varint), 16 (uint varint) and
  /// 25 (field 3, wire type 1, fixed 8 bytes). The two lists and any preserved unknown fields
  /// follow.
  /// </summary>
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasIsSnapshot) {
      output.WriteRawTag(8);
      output.WriteBool(IsSnapshot);
    }
    if (HasContractId) {
      output.WriteRawTag(16);
      output.WriteUInt32(ContractId);
    }
    if (HasRealizedProfitLoss) {
      output.WriteRawTag(25);
      output.WriteDouble(RealizedProfitLoss);
    }
    // Each open position is sized and written through its own InternalWriteTo; an empty list adds
    // nothing.
    openPositions_.WriteTo(ref output, _repeated_openPositions_codec);
    extraAttributes_.WriteTo(ref output, _repeated_extraAttributes_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasIsSnapshot) {
      size += 1 + 1;
    }
    if (HasContractId) {
      // A uint is a varint of one to five bytes. ContractId 300 needs two, so the field costs 3
      // bytes.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ContractId);
    }
    if (HasRealizedProfitLoss) {
      // One tag byte plus a fixed 8-byte double.
      size += 1 + 8;
    }
    // For each element this counts one tag byte, its length prefix and the element's own
    // CalculateSize.
    size += openPositions_.CalculateSize(_repeated_openPositions_codec);
    size += extraAttributes_.CalculateSize(_repeated_extraAttributes_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Scalars that are set in other overwrite these. Both lists are appended without matching
  /// entries, so repeated merges duplicate open positions and attributes.
  /// </summary>
  public void MergeFrom(ExchangePosition other) {
    if (other == null) {
      return;
    }
    if (other.HasIsSnapshot) {
      IsSnapshot = other.IsSnapshot;
    }
    if (other.HasContractId) {
      ContractId = other.ContractId;
    }
    if (other.HasRealizedProfitLoss) {
      RealizedProfitLoss = other.RealizedProfitLoss;
    }
    openPositions_.Add(other.openPositions_);
    extraAttributes_.Add(other.extraAttributes_);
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
          // Unlisted tags, including known fields with an unexpected wire type, are stored as
          // unknown fields.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          IsSnapshot = input.ReadBool();
          break;
        }
        case 16: {
          // The contract id is read as a varint, and a later occurrence of the tag overwrites an
          // earlier one.
          ContractId = input.ReadUInt32();
          break;
        }
        case 25: {
          // Tag 25 reads exactly 8 bytes as a little-endian double.
          RealizedProfitLoss = input.ReadDouble();
          break;
        }
        case 34: {
          // Each occurrence of tag 34 parses one ExchangeOpenPosition and appends it, so open
          // positions may be spread across the stream.
          openPositions_.AddEntriesFrom(ref input, _repeated_openPositions_codec);
          break;
        }
        case 42: {
          extraAttributes_.AddEntriesFrom(ref input, _repeated_extraAttributes_codec);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
