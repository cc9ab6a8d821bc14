/*
 * Holds one open-position entry as a protobuf message and converts it to and from the protobuf
 * wire format. The entry has an id string, a short flag, a nested Quarevia.Decimal quantity, a
 * double price and a list of AccountExtraAttribute entries. Presence is tracked per field: Id and
 * Qty by being non-null, IsShort and Price by bits in _hasBits0, so a field explicitly set to its
 * default is still written. Reading goes from MergeFrom(CodedInputStream) into InternalMergeFrom,
 * and writing goes from WriteTo into InternalWriteTo, whose byte count CalculateSize mirrors.
 * ExchangePosition carries these entries in its open_positions list.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace TradeRouting2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class ExchangeOpenPosition : pb::IMessage<ExchangeOpenPosition>, pb::IBufferMessage {
  /// <summary>
  /// Shared static parser; its factory builds an empty message that the parse calls then fill
  /// through InternalMergeFrom.
  /// </summary>
  private static readonly pb::MessageParser<ExchangeOpenPosition> _parser = new pb::MessageParser<ExchangeOpenPosition>(() => new ExchangeOpenPosition());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bits for the value-typed fields: bit 1 marks IsShort and bit 2 marks Price as set. Id
  /// and Qty track presence by being non-null instead.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<ExchangeOpenPosition> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::TradeRouting2.TradeRouting2Reflection.Descriptor.MessageTypes[16]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public ExchangeOpenPosition() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Presence bits and scalars are copied directly, while Qty and the attribute list are
  /// deep-copied and unknown fields are cloned, so later edits to the copy's nested messages do not
  /// reach the source.
  /// </summary>
  public ExchangeOpenPosition(ExchangeOpenPosition other) : this() {
    _hasBits0 = other._hasBits0;
    id_ = other.id_;
    isShort_ = other.isShort_;
    qty_ = other.qty_ != null ? other.qty_.Clone() : null;
    price_ = other.price_;
    extraAttributes_ = other.extraAttributes_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public ExchangeOpenPosition Clone() {
    return new ExchangeOpenPosition(this);
  }

  /// <summary>Field number for the "id" field.</summary>
  public const int IdFieldNumber = 1;
  private readonly static string IdDefaultValue = "";

  private string id_;
  public string Id {
    // An unset Id reads as the empty string, so only HasId tells an unset id from an explicit
    // empty one.
    get { return id_ ?? IdDefaultValue; }
    set {
      // Null is rejected with ArgumentNullException; ClearId is the way to unset the field.
      id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "id" field is set</summary>
  public bool HasId {
    get { return id_ != null; }
  }
  /// <summary>Clears the value of the "id" field</summary>
  public void ClearId() {
    id_ = null;
  }

  /// <summary>Field number for the "is_short" field.</summary>
  public const int IsShortFieldNumber = 2;
  private readonly static bool IsShortDefaultValue = false;

  private bool isShort_;
  public bool IsShort {
    // When bit 1 is clear the getter returns false, even if isShort_ still holds a value from
    // before the field was cleared.
    get { if ((_hasBits0 & 1) != 0) { return isShort_; } else { return IsShortDefaultValue; } }
    set {
      _hasBits0 |= 1;
      isShort_ = value;
    }
  }
  /// <summary>Gets whether the "is_short" field is set</summary>
  public bool HasIsShort {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "is_short" field</summary>
  public void ClearIsShort() {
    // Only the presence bit is dropped; the stale isShort_ is hidden by the getter and replaced on
    // the next set.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "qty" field.</summary>
  public const int QtyFieldNumber = 3;
  private global::Quarevia.Decimal qty_;
  /// <summary>
  /// There is no HasQty. A null Qty means the field is absent, and it is then neither written nor
  /// hashed.
  /// </summary>
  public global::Quarevia.Decimal Qty {
    get { return qty_; }
    set {
      qty_ = value;
    }
  }

  /// <summary>Field number for the "price" field.</summary>
  public const int PriceFieldNumber = 4;
  private readonly static double PriceDefaultValue = 0D;

  private double price_;
  public double Price {
    get { if ((_hasBits0 & 2) != 0) { return price_; } else { return PriceDefaultValue; } }
    set {
      _hasBits0 |= 2;
      price_ = value;
    }
  }
  /// <summary>Gets whether the "price" field is set</summary>
  public bool HasPrice {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "price" field</summary>
  public void ClearPrice() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "extra_attributes" field.</summary>
  public const int ExtraAttributesFieldNumber = 5;
  /// <summary>
  /// Tag 42 is field 5 with wire type 2 (5 &lt;&lt; 3 | 2), so each attribute is written as its own
  /// length-prefixed nested message.
  /// </summary>
  private static readonly pb::FieldCodec<global::TradeRouting2.AccountExtraAttribute> _repeated_extraAttributes_codec
      = pb::FieldCodec.ForMessage(42, global::TradeRouting2.AccountExtraAttribute.Parser);
  private readonly pbc::RepeatedField<global::TradeRouting2.AccountExtraAttribute> extraAttributes_ = new pbc::RepeatedField<global::TradeRouting2.AccountExtraAttribute>();
  public pbc::RepeatedField<global::TradeRouting2.AccountExtraAttribute> ExtraAttributes {
    get { return extraAttributes_; }
  }

  public override bool Equals(object other) {
    return Equals(other as ExchangeOpenPosition);
  }

  public bool Equals(ExchangeOpenPosition other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Comparisons go through the getters, so an unset field equals one set to its default (an
    // unset Id equals Id = ""), even though the two serialize differently.
    if (Id != other.Id) return false;
    if (IsShort != other.IsShort) return false;
    if (!object.Equals(Qty, other.Qty)) return false;
    // Doubles are compared by bit pattern, so NaN equals NaN while 0.0 and -0.0 differ.
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Price, other.Price)) return false;
    if(!extraAttributes_.Equals(other.extraAttributes_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    // Fields are XORed in only when present, following the same presence checks as
    // InternalWriteTo.
    int hash = 1;
    if (HasId) hash ^= Id.GetHashCode();
    if (HasIsShort) hash ^= IsShort.GetHashCode();
    if (qty_ != null) hash ^= Qty.GetHashCode();
    if (HasPrice) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Price);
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
  /// Present fields are written in field-number order, each after a raw tag of (field number
  /// &lt;&lt; 3 | wire type): 10 is the length-prefixed string, 16 the varint bool, 26 the nested
  /// Qty and 33 the 8-byte double.
  /// </summary>
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasId) {
      output.WriteRawTag(10);
      output.WriteString(Id);
    }
    if (HasIsShort) {
      output.WriteRawTag(16);
      output.WriteBool(IsShort);
    }
    if (qty_ != null) {
      output.WriteRawTag(26);
      output.WriteMessage(Qty);
    }
    if (HasPrice) {
      output.WriteRawTag(33);
      output.WriteDouble(Price);
    }
    // An empty list writes nothing; otherwise each element gets tag 42 and a length prefix.
    extraAttributes_.WriteTo(ref output, _repeated_extraAttributes_codec);
    if (_unknownFields != null) {
      // Fields this type does not recognise are kept from parsing and written after the known
      // ones, so they survive a read-write round trip.
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasId) {
      // The cost is one tag byte plus the length-prefixed UTF-8 bytes, so Id "AB" costs 1 + 1 + 2
      // = 4 bytes.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Id);
    }
    if (HasIsShort) {
      // One tag byte plus one varint byte for the bool.
      size += 1 + 1;
    }
    if (qty_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Qty);
    }
    if (HasPrice) {
      // One tag byte plus a fixed 8-byte double, so a set Price always adds 9 bytes.
      size += 1 + 8;
    }
    size += extraAttributes_.CalculateSize(_repeated_extraAttributes_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Scalars from other overwrite these only when set there. Qty is merged field by field, the
  /// attribute list is appended, and unknown fields are combined.
  /// </summary>
  public void MergeFrom(ExchangeOpenPosition other) {
    if (other == null) {
      return;
    }
    if (other.HasId) {
      Id = other.Id;
    }
    if (other.HasIsShort) {
      IsShort = other.IsShort;
    }
    if (other.qty_ != null) {
      // An empty Qty is created first so that the merge fills this message's own instance rather
      // than sharing other's.
      if (qty_ == null) {
        Qty = new global::Quarevia.Decimal();
      }
      Qty.MergeFrom(other.Qty);
    }
    if (other.HasPrice) {
      Price = other.Price;
    }
    // Appending means that merging the same source twice duplicates its attributes.
    extraAttributes_.Add(other.extraAttributes_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input or of the current length-limited section, and that
    // ends the loop.
    while ((tag = input.ReadTag()) != 0) {
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Any tag not listed below is kept in _unknownFields instead of failing the parse. This
          // includes a known field number that arrives with an unexpected wire type.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // If the id appears more than once, the last value read wins.
          Id = input.ReadString();
          break;
        }
        case 16: {
          IsShort = input.ReadBool();
          break;
        }
        case 26: {
          // Reusing an existing Qty means several Qty entries on the wire are merged into one
          // value rather than the last one replacing the others.
          if (qty_ == null) {
            Qty = new global::Quarevia.Decimal();
          }
          input.ReadMessage(Qty);
          break;
        }
        case 33: {
          Price = input.ReadDouble();
          break;
        }
        case 42: {
          // Each occurrence of tag 42 parses one attribute and appends it.
          extraAttributes_.AddEntriesFrom(ref input, _repeated_extraAttributes_codec);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
