/*
 * Represents one brokerage as a protobuf message, with an optional unsigned id, an optional name
 * and a list of nested SalesSeries messages, and converts it to and from the wire format. Id
 * presence is bit 1 of _hasBits0, and name presence is a non-null name_. These checks decide what
 * is written, sized, hashed and merged. The list is written and read entry by entry through
 * _repeated_salesSeries_codec, which builds each entry with SalesSeries.Parser. Unrecognised
 * fields are kept and written after the known ones.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace TradingAccount2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class Brokerage : pb::IMessage<Brokerage>, pb::IBufferMessage {
  private static readonly pb::MessageParser<Brokerage> _parser = new pb::MessageParser<Brokerage>(() => new Brokerage());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Only bit 1 is used, and it marks Id as set.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<Brokerage> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::TradingAccount2.TradingAccount2Reflection.Descriptor.MessageTypes[2]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public Brokerage() {
    OnConstruction();
  }

  partial void OnConstruction();

  public Brokerage(Brokerage other) : this() {
    _hasBits0 = other._hasBits0;
    id_ = other.id_;
    name_ = other.name_;
    // Only the list is cloned. The id is a value, and the name string is immutable, so both can be
    // copied directly.
    salesSeries_ = other.salesSeries_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public Brokerage Clone() {
    return new Brokerage(this);
  }

  /// <summary>Field number for the "id" field.</summary>
  public const int IdFieldNumber = 1;
  private readonly static uint IdDefaultValue = 0;

  private uint id_;
  public uint Id {
    get { if ((_hasBits0 & 1) != 0) { return id_; } else { return IdDefaultValue; } }
    set {
      _hasBits0 |= 1;
      id_ = value;
    }
  }
  /// <summary>Gets whether the "id" field is set</summary>
  public bool HasId {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "id" field</summary>
  public void ClearId() {
    // Clearing keeps id_'s old value but hides it from the getter and from writing until Id is set
    // again.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "name" field.</summary>
  public const int NameFieldNumber = 2;
  private readonly static string NameDefaultValue = "";

  private string name_;
  public string Name {
    get { return name_ ?? NameDefaultValue; }
    set {
      // A null name is rejected. ClearName is how the field is made absent.
      name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "name" field is set</summary>
  public bool HasName {
    get { return name_ != null; }
  }
  /// <summary>Clears the value of the "name" field</summary>
  public void ClearName() {
    name_ = null;
  }

  /// <summary>Field number for the "sales_series" field.</summary>
  public const int SalesSeriesFieldNumber = 3;
  /// <summary>
  /// Tag 26 is field 3 with the length-delimited wire type, so each series is framed by its own tag
  /// and length.
  /// </summary>
  private static readonly pb::FieldCodec<global::TradingAccount2.SalesSeries> _repeated_salesSeries_codec
      = pb::FieldCodec.ForMessage(26, global::TradingAccount2.SalesSeries.Parser);
  private readonly pbc::RepeatedField<global::TradingAccount2.SalesSeries> salesSeries_ = new pbc::RepeatedField<global::TradingAccount2.SalesSeries>();
  public pbc::RepeatedField<global::TradingAccount2.SalesSeries> SalesSeries {
    get { return salesSeries_; }
  }

  public override bool Equals(object other) {
    return Equals(other as Brokerage);
  }

  public bool Equals(Brokerage other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Id and Name are compared through their getters, so an unset name and an empty one compare
    // equal here.
    if (Id != other.Id) return false;
    if (Name != other.Name) return false;
    if(!salesSeries_.Equals(other.salesSeries_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasId) hash ^= Id.GetHashCode();
    if (HasName) hash ^= Name.GetHashCode();
    hash ^= salesSeries_.GetHashCode();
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
    if (HasId) {
      output.WriteRawTag(8);
      // Tag 8 is field 1 as a plain varint. WriteUInt32 does no zigzag step, so an id of 300 takes
      // two bytes.
      output.WriteUInt32(Id);
    }
    if (HasName) {
      output.WriteRawTag(18);
      output.WriteString(Name);
    }
    salesSeries_.WriteTo(ref output, _repeated_salesSeries_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasId) {
      // The size mirrors InternalWriteTo: one tag byte plus the varint. For example, an Id of 300
      // gives 1 + 2 = 3.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Id);
    }
    if (HasName) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
    }
    size += salesSeries_.CalculateSize(_repeated_salesSeries_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(Brokerage other) {
    if (other == null) {
      return;
    }
    if (other.HasId) {
      Id = other.Id;
    }
    if (other.HasName) {
      Name = other.Name;
    }
    // Series from other are appended. Id and name are overwritten only when other has them.
    salesSeries_.Add(other.salesSeries_);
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
          Id = input.ReadUInt32();
          break;
        }
        case 18: {
          Name = input.ReadString();
          break;
        }
        case 26: {
          // Each tag 26 parses one SalesSeries and appends it in wire order.
          salesSeries_.AddEntriesFrom(ref input, _repeated_salesSeries_codec);
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
