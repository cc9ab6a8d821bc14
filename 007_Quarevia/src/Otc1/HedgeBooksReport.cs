/*
 * Holds a report message made of two optional flags and three lists of nested detail messages, and
 * converts it to and from the binary wire format. The flags record presence in _hasBits0 bits and
 * read as false when unset. The lists are created once, never null, and grow by appending, both
 * when parsing and when merging. InternalMergeFrom dispatches on each tag, InternalWriteTo writes
 * the fields in field-number order, and CalculateSize has to count exactly those bytes.
 * Unrecognised tags are kept in _unknownFields so they survive a read and write round trip.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Otc1 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class HedgeBooksReport : pb::IMessage<HedgeBooksReport>, pb::IBufferMessage {
  /// <summary>
  /// One parser is shared by all Parser calls; each parse starts from a new empty instance created
  /// by the factory.
  /// </summary>
  private static readonly pb::MessageParser<HedgeBooksReport> _parser = new pb::MessageParser<HedgeBooksReport>(() => new HedgeBooksReport());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bit 1 marks is_snapshot as present and bit 2 marks is_last_part; the lists need no bits
  /// because an empty list means absent.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<HedgeBooksReport> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 8 is this message's position in the Otc1Reflection file descriptor's message list.
    get { return global::Otc1.Otc1Reflection.Descriptor.MessageTypes[8]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public HedgeBooksReport() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Presence bits and raw flag values are copied, and all three lists and the unknown fields are
  /// cloned, so the copy's lists can change without touching the original's.
  /// </summary>
  public HedgeBooksReport(HedgeBooksReport other) : this() {
    _hasBits0 = other._hasBits0;
    isSnapshot_ = other.isSnapshot_;
    isLastPart_ = other.isLastPart_;
    hedgeBalanceDetails_ = other.hedgeBalanceDetails_.Clone();
    archivedHedgeBalanceDetails_ = other.archivedHedgeBalanceDetails_.Clone();
    groupBalanceDetails_ = other.groupBalanceDetails_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public HedgeBooksReport Clone() {
    return new HedgeBooksReport(this);
  }

  /// <summary>Field number for the "is_snapshot" field.</summary>
  public const int IsSnapshotFieldNumber = 1;
  private readonly static bool IsSnapshotDefaultValue = false;

  private bool isSnapshot_;
  public bool IsSnapshot {
    // The stored bool counts only while bit 1 is set; ClearIsSnapshot clears just the bit.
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

  /// <summary>Field number for the "is_last_part" field.</summary>
  public const int IsLastPartFieldNumber = 2;
  private readonly static bool IsLastPartDefaultValue = false;

  private bool isLastPart_;
  public bool IsLastPart {
    get { if ((_hasBits0 & 2) != 0) { return isLastPart_; } else { return IsLastPartDefaultValue; } }
    set {
      _hasBits0 |= 2;
      isLastPart_ = value;
    }
  }
  /// <summary>Gets whether the "is_last_part" field is set</summary>
  public bool HasIsLastPart {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "is_last_part" field</summary>
  public void ClearIsLastPart() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "hedge_balance_details" field.</summary>
  public const int HedgeBalanceDetailsFieldNumber = 3;
  /// <summary>
  /// Tag 26 is field 3 with wire type 2 (3 &lt;&lt; 3 | 2); each detail goes out as a separate
  /// length-prefixed record.
  /// </summary>
  private static readonly pb::FieldCodec<global::Otc1.HedgeBalanceDetails> _repeated_hedgeBalanceDetails_codec
      = pb::FieldCodec.ForMessage(26, global::Otc1.HedgeBalanceDetails.Parser);
  private readonly pbc::RepeatedField<global::Otc1.HedgeBalanceDetails> hedgeBalanceDetails_ = new pbc::RepeatedField<global::Otc1.HedgeBalanceDetails>();
  public pbc::RepeatedField<global::Otc1.HedgeBalanceDetails> HedgeBalanceDetails {
    get { return hedgeBalanceDetails_; }
  }

  /// <summary>Field number for the "archived_hedge_balance_details" field.</summary>
  public const int ArchivedHedgeBalanceDetailsFieldNumber = 4;
  /// <summary>
  /// Tag 34 is 4 &lt;&lt; 3 | 2, again one length-delimited record per element.
  /// </summary>
  private static readonly pb::FieldCodec<global::Otc1.ArchivedHedgeBalanceDetails> _repeated_archivedHedgeBalanceDetails_codec
      = pb::FieldCodec.ForMessage(34, global::Otc1.ArchivedHedgeBalanceDetails.Parser);
  private readonly pbc::RepeatedField<global::Otc1.ArchivedHedgeBalanceDetails> archivedHedgeBalanceDetails_ = new pbc::RepeatedField<global::Otc1.ArchivedHedgeBalanceDetails>();
  public pbc::RepeatedField<global::Otc1.ArchivedHedgeBalanceDetails> ArchivedHedgeBalanceDetails {
    get { return archivedHedgeBalanceDetails_; }
  }

  /// <summary>Field number for the "group_balance_details" field.</summary>
  public const int GroupBalanceDetailsFieldNumber = 5;
  /// <summary>
  /// Tag 42 is 5 &lt;&lt; 3 | 2, for the group details list.
  /// </summary>
  private static readonly pb::FieldCodec<global::Otc1.GroupBalanceDetails> _repeated_groupBalanceDetails_codec
      = pb::FieldCodec.ForMessage(42, global::Otc1.GroupBalanceDetails.Parser);
  private readonly pbc::RepeatedField<global::Otc1.GroupBalanceDetails> groupBalanceDetails_ = new pbc::RepeatedField<global::Otc1.GroupBalanceDetails>();
  public pbc::RepeatedField<global::Otc1.GroupBalanceDetails> GroupBalanceDetails {
    get { return groupBalanceDetails_; }
  }

  public override bool Equals(object other) {
    return Equals(other as HedgeBooksReport);
  }

  public bool Equals(HedgeBooksReport other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Getter comparison makes an unset flag equal to one explicitly set to false.
    if (IsSnapshot != other.IsSnapshot) return false;
    if (IsLastPart != other.IsLastPart) return false;
    // Each list must match element by element and in the same order.
    if(!hedgeBalanceDetails_.Equals(other.hedgeBalanceDetails_)) return false;
    if(!archivedHedgeBalanceDetails_.Equals(other.archivedHedgeBalanceDetails_)) return false;
    if(!groupBalanceDetails_.Equals(other.groupBalanceDetails_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Only present flags enter the hash, while the lists and any unknown fields are always
    // combined in by XOR.
    if (HasIsSnapshot) hash ^= IsSnapshot.GetHashCode();
    if (HasIsLastPart) hash ^= IsLastPart.GetHashCode();
    hash ^= hedgeBalanceDetails_.GetHashCode();
    hash ^= archivedHedgeBalanceDetails_.GetHashCode();
    hash ^= groupBalanceDetails_.GetHashCode();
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
    // Tag 8 is field 1 as a varint and tag 16 is field 2; a flag is written only while its
    // presence bit is set.
    if (HasIsSnapshot) {
      output.WriteRawTag(8);
      output.WriteBool(IsSnapshot);
    }
    if (HasIsLastPart) {
      output.WriteRawTag(16);
      output.WriteBool(IsLastPart);
    }
    // The lists are written in field-number order, and an empty list writes nothing.
    hedgeBalanceDetails_.WriteTo(ref output, _repeated_hedgeBalanceDetails_codec);
    archivedHedgeBalanceDetails_.WriteTo(ref output, _repeated_archivedHedgeBalanceDetails_codec);
    groupBalanceDetails_.WriteTo(ref output, _repeated_groupBalanceDetails_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasIsSnapshot) {
      // A present flag costs one tag byte and one value byte, so two set flags with empty lists
      // and no unknown fields give 4.
      size += 1 + 1;
    }
    if (HasIsLastPart) {
      size += 1 + 1;
    }
    // Each list counts a tag byte, a length prefix and the body for every element.
    size += hedgeBalanceDetails_.CalculateSize(_repeated_hedgeBalanceDetails_codec);
    size += archivedHedgeBalanceDetails_.CalculateSize(_repeated_archivedHedgeBalanceDetails_codec);
    size += groupBalanceDetails_.CalculateSize(_repeated_groupBalanceDetails_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// A null argument leaves this message unchanged.
  /// </summary>
  public void MergeFrom(HedgeBooksReport other) {
    if (other == null) {
      return;
    }
    if (other.HasIsSnapshot) {
      IsSnapshot = other.IsSnapshot;
    }
    if (other.HasIsLastPart) {
      IsLastPart = other.IsLastPart;
    }
    // Appends the other report's elements, so merging the same report twice duplicates every
    // detail entry.
    hedgeBalanceDetails_.Add(other.hedgeBalanceDetails_);
    archivedHedgeBalanceDetails_.Add(other.archivedHedgeBalanceDetails_);
    groupBalanceDetails_.Add(other.groupBalanceDetails_);
    // Unknown fields from both messages are combined rather than replaced.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // Reads tags until 0, which marks the end of the input or of the enclosing length-limited
    // message.
    while ((tag = input.ReadTag()) != 0) {
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // The switch matches whole tags, so a known field number with an unexpected wire type
          // also lands here and is preserved.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          IsSnapshot = input.ReadBool();
          break;
        }
        case 16: {
          IsLastPart = input.ReadBool();
          break;
        }
        // Each tag 26 record parses one element and appends it, so repeated records accumulate in
        // input order.
        case 26: {
          hedgeBalanceDetails_.AddEntriesFrom(ref input, _repeated_hedgeBalanceDetails_codec);
          break;
        }
        case 34: {
          archivedHedgeBalanceDetails_.AddEntriesFrom(ref input, _repeated_archivedHedgeBalanceDetails_codec);
          break;
        }
        case 42: {
          groupBalanceDetails_.AddEntriesFrom(ref input, _repeated_groupBalanceDetails_codec);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
