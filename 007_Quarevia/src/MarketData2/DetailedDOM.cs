/*
 * Holds a protobuf message made of three optional flags and a repeated list of DetailedDOMAtPrice
 * entries. Each flag is written, sized, merged and hashed only when its presence bit in _hasBits0
 * is set. The price_levels list has no presence bit: WriteTo, CalculateSize, Clone and Equals
 * handle it every time, and both MergeFrom paths append to it rather than replace it. Tags without
 * a case are kept as unknown fields so they survive re-serialization.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace MarketData2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class DetailedDOM : pb::IMessage<DetailedDOM>, pb::IBufferMessage {
  private static readonly pb::MessageParser<DetailedDOM> _parser = new pb::MessageParser<DetailedDOM>(() => new DetailedDOM());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bits: 1 for is_detailed_dom_complete, 2 for is_stale, 4 for is_snapshot; each setter
  /// ORs its bit in and each Clear method masks it out.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<DetailedDOM> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::MarketData2.MarketData2Reflection.Descriptor.MessageTypes[9]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public DetailedDOM() {
    OnConstruction();
  }

  partial void OnConstruction();

  public DetailedDOM(DetailedDOM other) : this() {
    _hasBits0 = other._hasBits0;
    isDetailedDomComplete_ = other.isDetailedDomComplete_;
    isStale_ = other.isStale_;
    isSnapshot_ = other.isSnapshot_;
    // A new list is built so that adding to the copy's PriceLevels leaves the source's list as it
    // was.
    priceLevels_ = other.priceLevels_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public DetailedDOM Clone() {
    return new DetailedDOM(this);
  }

  /// <summary>Field number for the "is_detailed_dom_complete" field.</summary>
  public const int IsDetailedDomCompleteFieldNumber = 1;
  private readonly static bool IsDetailedDomCompleteDefaultValue = false;

  private bool isDetailedDomComplete_;
  public bool IsDetailedDomComplete {
    // Unset reads as false, so a cleared flag and an explicit false look the same here;
    // HasIsDetailedDomComplete tells them apart.
    get { if ((_hasBits0 & 1) != 0) { return isDetailedDomComplete_; } else { return IsDetailedDomCompleteDefaultValue; } }
    set {
      _hasBits0 |= 1;
      isDetailedDomComplete_ = value;
    }
  }
  /// <summary>Gets whether the "is_detailed_dom_complete" field is set</summary>
  public bool HasIsDetailedDomComplete {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "is_detailed_dom_complete" field</summary>
  public void ClearIsDetailedDomComplete() {
    // Clears only the presence bit; the old value stays in isDetailedDomComplete_ but is masked by
    // the getter and not written.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "is_stale" field.</summary>
  public const int IsStaleFieldNumber = 2;
  private readonly static bool IsStaleDefaultValue = false;

  private bool isStale_;
  public bool IsStale {
    get { if ((_hasBits0 & 2) != 0) { return isStale_; } else { return IsStaleDefaultValue; } }
    set {
      _hasBits0 |= 2;
      isStale_ = value;
    }
  }
  /// <summary>Gets whether the "is_stale" field is set</summary>
  public bool HasIsStale {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "is_stale" field</summary>
  public void ClearIsStale() {
    // Clearing bit 2 makes IsStale read false and drops it from WriteTo, CalculateSize and
    // GetHashCode.
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "is_snapshot" field.</summary>
  public const int IsSnapshotFieldNumber = 3;
  private readonly static bool IsSnapshotDefaultValue = false;

  private bool isSnapshot_;
  public bool IsSnapshot {
    get { if ((_hasBits0 & 4) != 0) { return isSnapshot_; } else { return IsSnapshotDefaultValue; } }
    set {
      _hasBits0 |= 4;
      isSnapshot_ = value;
    }
  }
  /// <summary>Gets whether the "is_snapshot" field is set</summary>
  public bool HasIsSnapshot {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "is_snapshot" field</summary>
  public void ClearIsSnapshot() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "price_levels" field.</summary>
  public const int PriceLevelsFieldNumber = 4;
  /// <summary>
  /// Tag 34 is field 4 with length-delimited wire type ((4 &lt;&lt; 3) | 2); each price level is
  /// written as its own tagged, length-prefixed sub-message.
  /// </summary>
  private static readonly pb::FieldCodec<global::MarketData2.DetailedDOMAtPrice> _repeated_priceLevels_codec
      = pb::FieldCodec.ForMessage(34, global::MarketData2.DetailedDOMAtPrice.Parser);
  /// <summary>
  /// Readonly and exposed only through the getter, so callers edit the list in place and cannot
  /// replace it.
  /// </summary>
  private readonly pbc::RepeatedField<global::MarketData2.DetailedDOMAtPrice> priceLevels_ = new pbc::RepeatedField<global::MarketData2.DetailedDOMAtPrice>();
  public pbc::RepeatedField<global::MarketData2.DetailedDOMAtPrice> PriceLevels {
    get { return priceLevels_; }
  }

  public override bool Equals(object other) {
    return Equals(other as DetailedDOM);
  }

  public bool Equals(DetailedDOM other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (IsDetailedDomComplete != other.IsDetailedDomComplete) return false;
    if (IsStale != other.IsStale) return false;
    if (IsSnapshot != other.IsSnapshot) return false;
    // Lists compare element by element in order, so the same levels in another order make the
    // messages unequal.
    if(!priceLevels_.Equals(other.priceLevels_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasIsDetailedDomComplete) hash ^= IsDetailedDomComplete.GetHashCode();
    if (HasIsStale) hash ^= IsStale.GetHashCode();
    if (HasIsSnapshot) hash ^= IsSnapshot.GetHashCode();
    hash ^= priceLevels_.GetHashCode();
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
    if (HasIsDetailedDomComplete) {
      output.WriteRawTag(8);
      output.WriteBool(IsDetailedDomComplete);
    }
    if (HasIsStale) {
      output.WriteRawTag(16);
      output.WriteBool(IsStale);
    }
    if (HasIsSnapshot) {
      output.WriteRawTag(24);
      output.WriteBool(IsSnapshot);
    }
    // An empty list writes nothing, so no tag 34 appears when there are no levels.
    priceLevels_.WriteTo(ref output, _repeated_priceLevels_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasIsDetailedDomComplete) {
      // A bool always encodes as one varint byte, so each present flag costs its tag byte plus
      // one; three set flags add 6 bytes.
      size += 1 + 1;
    }
    if (HasIsStale) {
      size += 1 + 1;
    }
    if (HasIsSnapshot) {
      size += 1 + 1;
    }
    // Counts a tag byte, a length prefix and the body for each level; with no levels it adds 0.
    size += priceLevels_.CalculateSize(_repeated_priceLevels_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(DetailedDOM other) {
    if (other == null) {
      return;
    }
    if (other.HasIsDetailedDomComplete) {
      IsDetailedDomComplete = other.IsDetailedDomComplete;
    }
    if (other.HasIsStale) {
      IsStale = other.IsStale;
    }
    if (other.HasIsSnapshot) {
      IsSnapshot = other.IsSnapshot;
    }
    // Appends other's levels after this message's own, so merging A then B yields A's levels
    // followed by B's.
    priceLevels_.Add(other.priceLevels_);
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
        case 8: {
          // Flags read through their setters, which mark them present; if a tag repeats, the last
          // value read wins.
          IsDetailedDomComplete = input.ReadBool();
          break;
        }
        case 16: {
          IsStale = input.ReadBool();
          break;
        }
        case 24: {
          IsSnapshot = input.ReadBool();
          break;
        }
        case 34: {
          // Each tag 34 adds the level it carries in the order read, so levels accumulate rather
          // than overwrite.
          priceLevels_.AddEntriesFrom(ref input, _repeated_priceLevels_codec);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
