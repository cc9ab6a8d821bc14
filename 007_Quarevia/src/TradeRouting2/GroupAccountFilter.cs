/*
 * Holds a filter made of two optional uint values, an allowed account role and an allowed group
 * type, as a protobuf message with conversion to and from the wire format. Both fields keep their
 * presence in _hasBits0. An explicit 0 is therefore written and can be told apart from an unset
 * field through the Has properties, even though the getters return 0 in both cases. The message
 * has no nested or repeated fields, and any other field on the wire is kept in _unknownFields and
 * written back out. Reading goes from MergeFrom(CodedInputStream) into InternalMergeFrom, and
 * writing goes from WriteTo into InternalWriteTo.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace TradeRouting2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class GroupAccountFilter : pb::IMessage<GroupAccountFilter>, pb::IBufferMessage {
  private static readonly pb::MessageParser<GroupAccountFilter> _parser = new pb::MessageParser<GroupAccountFilter>(() => new GroupAccountFilter());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bits: 1 marks AllowedAccountRole and 2 marks AllowedGroupType as set.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<GroupAccountFilter> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::TradeRouting2.TradeRouting2Reflection.Descriptor.MessageTypes[7]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public GroupAccountFilter() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Both fields are value types, so copying them with the presence bits and a clone of the unknown
  /// fields gives an independent message.
  /// </summary>
  public GroupAccountFilter(GroupAccountFilter other) : this() {
    _hasBits0 = other._hasBits0;
    allowedAccountRole_ = other.allowedAccountRole_;
    allowedGroupType_ = other.allowedGroupType_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public GroupAccountFilter Clone() {
    return new GroupAccountFilter(this);
  }

  /// <summary>Field number for the "allowed_account_role" field.</summary>
  public const int AllowedAccountRoleFieldNumber = 1;
  private readonly static uint AllowedAccountRoleDefaultValue = 0;

  private uint allowedAccountRole_;
  public uint AllowedAccountRole {
    // An unset role reads as 0, the same as an explicit 0; use HasAllowedAccountRole to tell them
    // apart.
    get { if ((_hasBits0 & 1) != 0) { return allowedAccountRole_; } else { return AllowedAccountRoleDefaultValue; } }
    set {
      _hasBits0 |= 1;
      allowedAccountRole_ = value;
    }
  }
  /// <summary>Gets whether the "allowed_account_role" field is set</summary>
  public bool HasAllowedAccountRole {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "allowed_account_role" field</summary>
  public void ClearAllowedAccountRole() {
    // Only the bit is dropped; the old value stays stored but is hidden by the getter and skipped
    // by the writer.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "allowed_group_type" field.</summary>
  public const int AllowedGroupTypeFieldNumber = 2;
  private readonly static uint AllowedGroupTypeDefaultValue = 0;

  private uint allowedGroupType_;
  public uint AllowedGroupType {
    // An unset group type likewise reads as 0, and HasAllowedGroupType tells it apart from an
    // explicit 0.
    get { if ((_hasBits0 & 2) != 0) { return allowedGroupType_; } else { return AllowedGroupTypeDefaultValue; } }
    set {
      _hasBits0 |= 2;
      allowedGroupType_ = value;
    }
  }
  /// <summary>Gets whether the "allowed_group_type" field is set</summary>
  public bool HasAllowedGroupType {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "allowed_group_type" field</summary>
  public void ClearAllowedGroupType() {
    _hasBits0 &= ~2;
  }

  public override bool Equals(object other) {
    return Equals(other as GroupAccountFilter);
  }

  public bool Equals(GroupAccountFilter other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // The getters are compared, so an unset field equals one set to 0, even though only the latter
    // is serialized.
    if (AllowedAccountRole != other.AllowedAccountRole) return false;
    if (AllowedGroupType != other.AllowedGroupType) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Each field is XORed in only when its presence bit is set.
    if (HasAllowedAccountRole) hash ^= AllowedAccountRole.GetHashCode();
    if (HasAllowedGroupType) hash ^= AllowedGroupType.GetHashCode();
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
    // Tag 8 is field 1 as a varint and tag 16 is field 2 as a varint; each is written only when
    // its bit is set.
    if (HasAllowedAccountRole) {
      output.WriteRawTag(8);
      output.WriteUInt32(AllowedAccountRole);
    }
    if (HasAllowedGroupType) {
      output.WriteRawTag(16);
      output.WriteUInt32(AllowedGroupType);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasAllowedAccountRole) {
      // One tag byte plus a varint of one to five bytes, so role 5 costs 2 bytes and role 200
      // costs 3.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(AllowedAccountRole);
    }
    if (HasAllowedGroupType) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(AllowedGroupType);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Only fields set in other overwrite these, and unknown fields from both messages are combined.
  /// </summary>
  public void MergeFrom(GroupAccountFilter other) {
    if (other == null) {
      return;
    }
    if (other.HasAllowedAccountRole) {
      AllowedAccountRole = other.AllowedAccountRole;
    }
    if (other.HasAllowedGroupType) {
      AllowedGroupType = other.AllowedGroupType;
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
          // Unlisted tags, including either field number arriving with an unexpected wire type,
          // are stored as unknown fields.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          // A repeated occurrence overwrites the previous value and sets the presence bit.
          AllowedAccountRole = input.ReadUInt32();
          break;
        }
        case 16: {
          AllowedGroupType = input.ReadUInt32();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
