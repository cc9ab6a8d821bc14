/*
 * Carries one answer to a password request as a protobuf message of five optional fields: a
 * request id, an encoding type, the password text and two flags about a stored value. The id and
 * both flags share _hasBits0 through bits 1, 2 and 4, while the two strings mark unset with a null
 * backing field. Each field is written, sized, merged and hashed only when set, in field-number
 * order, and unknown fields are carried through after them. Equals instead compares getter values,
 * so unset fields take their defaults of 0, empty string and false.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace UserSession2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class PasswordResponse : pb::IMessage<PasswordResponse>, pb::IBufferMessage {
  private static readonly pb::MessageParser<PasswordResponse> _parser = new pb::MessageParser<PasswordResponse>(() => new PasswordResponse());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bit 1 is RequestId, bit 2 UseStored and bit 4 Store; a value of 5 means RequestId and Store
  /// are set but UseStored is not.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<PasswordResponse> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    get { return global::UserSession2.UserSession2Reflection.Descriptor.MessageTypes[9]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public PasswordResponse() {
    OnConstruction();
  }

  partial void OnConstruction();

  public PasswordResponse(PasswordResponse other) : this() {
    // Copying the mask keeps all three presence flags, and the strings are shared because they are
    // immutable.
    _hasBits0 = other._hasBits0;
    requestId_ = other.requestId_;
    encodingType_ = other.encodingType_;
    password_ = other.password_;
    useStored_ = other.useStored_;
    store_ = other.store_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public PasswordResponse Clone() {
    return new PasswordResponse(this);
  }

  /// <summary>Field number for the "request_id" field.</summary>
  public const int RequestIdFieldNumber = 1;
  private readonly static uint RequestIdDefaultValue = 0;

  private uint requestId_;
  public uint RequestId {
    // Reads 0 when bit 1 is clear, whatever requestId_ holds.
    get { if ((_hasBits0 & 1) != 0) { return requestId_; } else { return RequestIdDefaultValue; } }
    set {
      _hasBits0 |= 1;
      requestId_ = value;
    }
  }
  /// <summary>Gets whether the "request_id" field is set</summary>
  public bool HasRequestId {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "request_id" field</summary>
  public void ClearRequestId() {
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "encoding_type" field.</summary>
  public const int EncodingTypeFieldNumber = 2;
  private readonly static string EncodingTypeDefaultValue = "";

  private string encodingType_;
  public string EncodingType {
    get { return encodingType_ ?? EncodingTypeDefaultValue; }
    set {
      // Null is rejected here; ClearEncodingType is the way to unset the field.
      encodingType_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "encoding_type" field is set</summary>
  public bool HasEncodingType {
    get { return encodingType_ != null; }
  }
  /// <summary>Clears the value of the "encoding_type" field</summary>
  public void ClearEncodingType() {
    encodingType_ = null;
  }

  /// <summary>Field number for the "password" field.</summary>
  public const int PasswordFieldNumber = 3;
  private readonly static string PasswordDefaultValue = "";

  private string password_;
  public string Password {
    get { return password_ ?? PasswordDefaultValue; }
    set {
      password_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "password" field is set</summary>
  public bool HasPassword {
    get { return password_ != null; }
  }
  /// <summary>Clears the value of the "password" field</summary>
  public void ClearPassword() {
    password_ = null;
  }

  /// <summary>Field number for the "use_stored" field.</summary>
  public const int UseStoredFieldNumber = 4;
  private readonly static bool UseStoredDefaultValue = false;

  private bool useStored_;
  public bool UseStored {
    // Reads false when bit 2 is clear, so an unset flag and an explicit false read the same;
    // HasUseStored tells them apart.
    get { if ((_hasBits0 & 2) != 0) { return useStored_; } else { return UseStoredDefaultValue; } }
    set {
      _hasBits0 |= 2;
      useStored_ = value;
    }
  }
  /// <summary>Gets whether the "use_stored" field is set</summary>
  public bool HasUseStored {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "use_stored" field</summary>
  public void ClearUseStored() {
    // Clears only bit 2; the other presence bits and the stored value stay as they were.
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "store" field.</summary>
  public const int StoreFieldNumber = 5;
  private readonly static bool StoreDefaultValue = false;

  private bool store_;
  public bool Store {
    get { if ((_hasBits0 & 4) != 0) { return store_; } else { return StoreDefaultValue; } }
    set {
      _hasBits0 |= 4;
      store_ = value;
    }
  }
  /// <summary>Gets whether the "store" field is set</summary>
  public bool HasStore {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "store" field</summary>
  public void ClearStore() {
    _hasBits0 &= ~4;
  }

  public override bool Equals(object other) {
    return Equals(other as PasswordResponse);
  }

  public bool Equals(PasswordResponse other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (RequestId != other.RequestId) return false;
    if (EncodingType != other.EncodingType) return false;
    // Getter values are compared, so an unset password and an empty one count as equal.
    if (Password != other.Password) return false;
    if (UseStored != other.UseStored) return false;
    if (Store != other.Store) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasRequestId) hash ^= RequestId.GetHashCode();
    if (HasEncodingType) hash ^= EncodingType.GetHashCode();
    if (HasPassword) hash ^= Password.GetHashCode();
    if (HasUseStored) hash ^= UseStored.GetHashCode();
    if (HasStore) hash ^= Store.GetHashCode();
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
    if (HasRequestId) {
      // Tags are (field number << 3) | wire type: 8 is field 1 varint, 18 is field 2 and 26 field
      // 3 length-delimited, and 32 is field 4 and 40 field 5 varint.
      output.WriteRawTag(8);
      output.WriteUInt32(RequestId);
    }
    if (HasEncodingType) {
      output.WriteRawTag(18);
      output.WriteString(EncodingType);
    }
    if (HasPassword) {
      output.WriteRawTag(26);
      output.WriteString(Password);
    }
    if (HasUseStored) {
      output.WriteRawTag(32);
      output.WriteBool(UseStored);
    }
    if (HasStore) {
      output.WriteRawTag(40);
      output.WriteBool(Store);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasRequestId) {
      // A RequestId of 300 needs a 2-byte varint, so this adds 3 bytes; values under 128 add 2.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(RequestId);
    }
    if (HasEncodingType) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(EncodingType);
    }
    if (HasPassword) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Password);
    }
    if (HasUseStored) {
      // Each flag costs one tag byte and one value byte once set, whether true or false.
      size += 1 + 1;
    }
    if (HasStore) {
      size += 1 + 1;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(PasswordResponse other) {
    if (other == null) {
      return;
    }
    // Fields set in other replace this message's values and set their presence; unset ones leave
    // the current state alone.
    if (other.HasRequestId) {
      RequestId = other.RequestId;
    }
    if (other.HasEncodingType) {
      EncodingType = other.EncodingType;
    }
    if (other.HasPassword) {
      Password = other.Password;
    }
    if (other.HasUseStored) {
      UseStored = other.UseStored;
    }
    if (other.HasStore) {
      Store = other.Store;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 closes a group; stopping here returns control to the caller reading that group.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Unmatched tags, including a known field with an unexpected wire type, are kept as
          // unknown fields and written back out later.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          // A later occurrence of the same field overwrites an earlier one, so the last value on
          // the wire wins.
          RequestId = input.ReadUInt32();
          break;
        }
        case 18: {
          EncodingType = input.ReadString();
          break;
        }
        case 26: {
          Password = input.ReadString();
          break;
        }
        case 32: {
          UseStored = input.ReadBool();
          break;
        }
        case 40: {
          // ReadBool treats any nonzero varint as true.
          Store = input.ReadBool();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
