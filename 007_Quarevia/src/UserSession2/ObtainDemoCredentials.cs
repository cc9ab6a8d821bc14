/*
 * Holds a protobuf message of five optional string fields (client app id, first and second name,
 * e-mail, private label) plus any unrecognised fields. Every field follows one pattern: a nullable
 * backing string marks presence, the getter substitutes an empty string when unset, the setter
 * refuses null, and a Has/Clear pair reads or resets presence. Serialization runs from WriteTo
 * through InternalWriteTo in field-number order, with CalculateSize matching it byte for byte.
 * Parsing runs through Parser or MergeFrom(CodedInputStream) into InternalMergeFrom.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace UserSession2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class ObtainDemoCredentials : pb::IMessage<ObtainDemoCredentials>, pb::IBufferMessage {
  /// <summary>
  /// Shared parser whose factory creates an empty instance for each parse.
  /// </summary>
  private static readonly pb::MessageParser<ObtainDemoCredentials> _parser = new pb::MessageParser<ObtainDemoCredentials>(() => new ObtainDemoCredentials());
  private pb::UnknownFieldSet _unknownFields;
  public static pb::MessageParser<ObtainDemoCredentials> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Finds this message's descriptor by its position, 19, in the file descriptor's list of
    // message types.
    get { return global::UserSession2.UserSession2Reflection.Descriptor.MessageTypes[19]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public ObtainDemoCredentials() {
    OnConstruction();
  }

  partial void OnConstruction();

  /// <summary>
  /// Copies every backing field directly, nulls included, so the clone keeps the source's presence
  /// state; cloning the unknown-field set keeps the two instances independent.
  /// </summary>
  public ObtainDemoCredentials(ObtainDemoCredentials other) : this() {
    clientAppId_ = other.clientAppId_;
    firstName_ = other.firstName_;
    secondName_ = other.secondName_;
    eMail_ = other.eMail_;
    privateLabel_ = other.privateLabel_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public ObtainDemoCredentials Clone() {
    return new ObtainDemoCredentials(this);
  }

  /// <summary>Field number for the "client_app_id" field.</summary>
  public const int ClientAppIdFieldNumber = 1;
  /// <summary>
  /// The value the getter returns for an unset client app id; it is never written to the wire.
  /// </summary>
  private readonly static string ClientAppIdDefaultValue = "";

  private string clientAppId_;
  public string ClientAppId {
    // The empty default is used only for reading; the backing field stays null, so HasClientAppId
    // still reports false.
    get { return clientAppId_ ?? ClientAppIdDefaultValue; }
    set {
      // CheckNotNull throws ArgumentNullException for null, so ClearClientAppId is the only way to
      // make the field absent.
      clientAppId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "client_app_id" field is set</summary>
  public bool HasClientAppId {
    get { return clientAppId_ != null; }
  }
  /// <summary>Clears the value of the "client_app_id" field</summary>
  public void ClearClientAppId() {
    // Resetting to null drops the field from output, from the hash and from merges into other
    // instances.
    clientAppId_ = null;
  }

  /// <summary>Field number for the "first_name" field.</summary>
  public const int FirstNameFieldNumber = 2;
  private readonly static string FirstNameDefaultValue = "";

  private string firstName_;
  public string FirstName {
    get { return firstName_ ?? FirstNameDefaultValue; }
    set {
      // Same rule as the other setters: null throws, and any non-null value, even "", marks the
      // field present.
      firstName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "first_name" field is set</summary>
  public bool HasFirstName {
    get { return firstName_ != null; }
  }
  /// <summary>Clears the value of the "first_name" field</summary>
  public void ClearFirstName() {
    firstName_ = null;
  }

  /// <summary>Field number for the "second_name" field.</summary>
  public const int SecondNameFieldNumber = 3;
  private readonly static string SecondNameDefaultValue = "";

  private string secondName_;
  public string SecondName {
    get { return secondName_ ?? SecondNameDefaultValue; }
    set {
      secondName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "second_name" field is set</summary>
  public bool HasSecondName {
    get { return secondName_ != null; }
  }
  /// <summary>Clears the value of the "second_name" field</summary>
  public void ClearSecondName() {
    secondName_ = null;
  }

  /// <summary>Field number for the "e_mail" field.</summary>
  public const int EMailFieldNumber = 4;
  private readonly static string EMailDefaultValue = "";

  private string eMail_;
  public string EMail {
    get { return eMail_ ?? EMailDefaultValue; }
    set {
      eMail_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "e_mail" field is set</summary>
  public bool HasEMail {
    get { return eMail_ != null; }
  }
  /// <summary>Clears the value of the "e_mail" field</summary>
  public void ClearEMail() {
    eMail_ = null;
  }

  /// <summary>Field number for the "private_label" field.</summary>
  public const int PrivateLabelFieldNumber = 5;
  private readonly static string PrivateLabelDefaultValue = "";

  private string privateLabel_;
  public string PrivateLabel {
    get { return privateLabel_ ?? PrivateLabelDefaultValue; }
    set {
      privateLabel_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "private_label" field is set</summary>
  public bool HasPrivateLabel {
    get { return privateLabel_ != null; }
  }
  /// <summary>Clears the value of the "private_label" field</summary>
  public void ClearPrivateLabel() {
    privateLabel_ = null;
  }

  public override bool Equals(object other) {
    return Equals(other as ObtainDemoCredentials);
  }

  public bool Equals(ObtainDemoCredentials other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Comparison goes through the getters, so an absent field compares as the empty string.
    if (ClientAppId != other.ClientAppId) return false;
    if (FirstName != other.FirstName) return false;
    if (SecondName != other.SecondName) return false;
    if (EMail != other.EMail) return false;
    if (PrivateLabel != other.PrivateLabel) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    // Starts from 1 and XORs in the hash of each present field; absent fields add nothing.
    if (HasClientAppId) hash ^= ClientAppId.GetHashCode();
    if (HasFirstName) hash ^= FirstName.GetHashCode();
    if (HasSecondName) hash ^= SecondName.GetHashCode();
    if (HasEMail) hash ^= EMail.GetHashCode();
    if (HasPrivateLabel) hash ^= PrivateLabel.GetHashCode();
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
    if (HasClientAppId) {
      // Tag 10 is (1 << 3) | 2, meaning field 1 as a length-delimited string.
      output.WriteRawTag(10);
      output.WriteString(ClientAppId);
    }
    if (HasFirstName) {
      // The tags for fields 2 to 5 step by 8 (18, 26, 34, 42) because the field number sits above
      // the three wire-type bits.
      output.WriteRawTag(18);
      output.WriteString(FirstName);
    }
    if (HasSecondName) {
      output.WriteRawTag(26);
      output.WriteString(SecondName);
    }
    if (HasEMail) {
      output.WriteRawTag(34);
      output.WriteString(EMail);
    }
    if (HasPrivateLabel) {
      output.WriteRawTag(42);
      output.WriteString(PrivateLabel);
    }
    if (_unknownFields != null) {
      // Unknown fields are written last, after all known ones.
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasClientAppId) {
      // Example: ClientAppId "app1" adds 1 tag byte + 1 length byte + 4 UTF-8 bytes = 6.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ClientAppId);
    }
    if (HasFirstName) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(FirstName);
    }
    if (HasSecondName) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(SecondName);
    }
    if (HasEMail) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(EMail);
    }
    if (HasPrivateLabel) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(PrivateLabel);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(ObtainDemoCredentials other) {
    // Merging null leaves this instance unchanged.
    if (other == null) {
      return;
    }
    // Only fields present in other overwrite this instance; a field unset in other leaves the
    // current value as it is, even when that value is set.
    if (other.HasClientAppId) {
      ClientAppId = other.ClientAppId;
    }
    if (other.HasFirstName) {
      FirstName = other.FirstName;
    }
    if (other.HasSecondName) {
      SecondName = other.SecondName;
    }
    if (other.HasEMail) {
      EMail = other.EMail;
    }
    if (other.HasPrivateLabel) {
      PrivateLabel = other.PrivateLabel;
    }
    // UnknownFieldSet.MergeFrom returns the combined set, which is assigned back because this
    // field may start out null.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // The low three bits are the wire type; 4 marks an end-group.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Unrecognised tags are kept in _unknownFields so they are written back out by
          // InternalWriteTo.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // ReadString decodes length-prefixed UTF-8; if a tag is repeated, each read overwrites
          // the last, so the final value wins.
          ClientAppId = input.ReadString();
          break;
        }
        case 18: {
          FirstName = input.ReadString();
          break;
        }
        case 26: {
          SecondName = input.ReadString();
          break;
        }
        case 34: {
          // Tag 34 is (4 << 3) | 2, meaning field 4 as a length-delimited string.
          EMail = input.ReadString();
          break;
        }
        case 42: {
          PrivateLabel = input.ReadString();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
