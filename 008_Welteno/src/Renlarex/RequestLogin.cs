/*
 * Holds one login request as a protocol buffer message and converts it to and from the binary wire
 * format. Callers set scalar and string properties and append to the two string lists.
 * InternalWriteTo then emits every present field in ascending field-number order. CalculateSize
 * predicts the same byte count, and InternalMergeFrom reads tags back into the same properties.
 * Presence is tracked two ways: the three value-typed fields use bits in _hasBits0, and the
 * strings use null. Equals, GetHashCode, MergeFrom and serialization all consult that presence
 * before touching a value.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Renlarex {
#region Messages
/// <summary>
/// Fields the parser does not recognise are kept in _unknownFields, so a message that is read and
/// then written again still carries them.
/// </summary>
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed class RequestLogin : pb::IMessage<RequestLogin>
    , pb::IBufferMessage
{
  #region Nested types
  /// <summary>Container for nested types declared in the RequestLogin message type.</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public static class Types {
    /// <summary>
    /// The members run from 1 to 5 with no zero member. An unset InfraType therefore reads as
    /// TickerPlant, not as a zero value.
    /// </summary>
    public enum SysInfraType {
      [pbr::OriginalName("TICKER_PLANT")] TickerPlant = 1,
      [pbr::OriginalName("ORDER_PLANT")] OrderPlant = 2,
      [pbr::OriginalName("HISTORY_PLANT")] HistoryPlant = 3,
      [pbr::OriginalName("PNL_PLANT")] PnlPlant = 4,
      [pbr::OriginalName("REPOSITORY_PLANT")] RepositoryPlant = 5,
    }
  }
  #endregion

  #region Fields
  /// <summary>
  /// Parser uses this shared instance, and its factory builds a fresh empty RequestLogin for each
  /// parse.
  /// </summary>
  private static readonly pb::MessageParser<RequestLogin> _parser = new pb::MessageParser<RequestLogin>(() => new RequestLogin());
  /// <summary>
  /// Stays null until an unrecognised tag is read or merged in. Every use of this field checks for
  /// null first.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bits for the value-typed fields: 1 is InfraType, 2 is AggregatedQuotes and 4 is
  /// TemplateId. A cleared bit makes the getter return the default, whatever the backing field
  /// still holds.
  /// </summary>
  private int _hasBits0;
  /// <summary>Field number for the "template_id" field.</summary>
  public const int TemplateIdFieldNumber = 154467;
  private static readonly int TemplateIdDefaultValue = 0;

  /// <summary>
  /// Only meaningful while bit 4 of _hasBits0 is set.
  /// </summary>
  private int templateId_;

  /// <summary>Field number for the "template_version" field.</summary>
  public const int TemplateVersionFieldNumber = 153634;
  private static readonly string TemplateVersionDefaultValue = "";

  /// <summary>
  /// Null means the field is absent, while an empty string means it was set to empty.
  /// HasTemplateVersion tells the two apart.
  /// </summary>
  private string templateVersion_;

  /// <summary>Field number for the "user_msg" field.</summary>
  public const int UserMsgFieldNumber = 132760;
  /// <summary>
  /// The codec tag is the field number shifted left by three plus wire type 2 (length-delimited):
  /// 132760 * 8 + 2 = 1062082. It matches the case label in InternalMergeFrom.
  /// </summary>
  private static readonly pb::FieldCodec<string> _repeated_userMsg_codec
      = pb::FieldCodec.ForString(1062082);
  /// <summary>
  /// Never null and never replaced, except in the copy constructor. An empty list writes nothing
  /// and adds zero to CalculateSize.
  /// </summary>
  private readonly pbc::RepeatedField<string> userMsg_ = new pbc::RepeatedField<string>();
  /// <summary>Field number for the "user" field.</summary>
  public const int UserFieldNumber = 131003;
  private static readonly string UserDefaultValue = "";

  private string user_;

  /// <summary>Field number for the "password" field.</summary>
  public const int PasswordFieldNumber = 130004;
  private static readonly string PasswordDefaultValue = "";

  private string password_;

  /// <summary>Field number for the "app_name" field.</summary>
  public const int AppNameFieldNumber = 130002;
  private static readonly string AppNameDefaultValue = "";

  private string appName_;

  /// <summary>Field number for the "app_version" field.</summary>
  public const int AppVersionFieldNumber = 131803;
  private static readonly string AppVersionDefaultValue = "";

  private string appVersion_;

  /// <summary>Field number for the "system_name" field.</summary>
  public const int SystemNameFieldNumber = 153628;
  private static readonly string SystemNameDefaultValue = "";

  private string systemName_;

  /// <summary>Field number for the "infra_type" field.</summary>
  public const int InfraTypeFieldNumber = 153621;
  /// <summary>
  /// TickerPlant is the default because the enum has no zero member.
  /// </summary>
  private static readonly global::Renlarex.RequestLogin.Types.SysInfraType InfraTypeDefaultValue = global::Renlarex.RequestLogin.Types.SysInfraType.TickerPlant;

  private global::Renlarex.RequestLogin.Types.SysInfraType infraType_;

  /// <summary>Field number for the "mac_addr" field.</summary>
  public const int MacAddrFieldNumber = 144108;
  /// <summary>
  /// Tag 1152866 is 144108 * 8 + 2, a length-delimited entry for each address string.
  /// </summary>
  private static readonly pb::FieldCodec<string> _repeated_macAddr_codec
      = pb::FieldCodec.ForString(1152866);
  private readonly pbc::RepeatedField<string> macAddr_ = new pbc::RepeatedField<string>();
  /// <summary>Field number for the "os_version" field.</summary>
  public const int OsVersionFieldNumber = 144021;
  private static readonly string OsVersionDefaultValue = "";

  private string osVersion_;

  /// <summary>Field number for the "os_platform" field.</summary>
  public const int OsPlatformFieldNumber = 144020;
  private static readonly string OsPlatformDefaultValue = "";

  private string osPlatform_;

  /// <summary>Field number for the "aggregated_quotes" field.</summary>
  public const int AggregatedQuotesFieldNumber = 153644;
  private static readonly bool AggregatedQuotesDefaultValue = false;

  /// <summary>
  /// Only meaningful while bit 2 of _hasBits0 is set.
  /// </summary>
  private bool aggregatedQuotes_;
  #endregion

  #region Properties
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public static pb::MessageParser<RequestLogin> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public static pbr::MessageDescriptor Descriptor {
    // Takes the first message type of the file descriptor held by RequestLoginReflection.
    get { return global::Renlarex.RequestLoginReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public int TemplateId {
    // Returns the stored value only when bit 4 is set, so an unset field reads as 0.
    get { if ((_hasBits0 & 4) != 0) { return templateId_; } else { return TemplateIdDefaultValue; } }
    set {
      // The bit is set even when the value is 0, so an explicit zero is still written to the wire.
      _hasBits0 |= 4;
      templateId_ = value;
    }
  }
  /// <summary>Gets whether the "template_id" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public bool HasTemplateId {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "template_id" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public void ClearTemplateId() {
    // Only the presence bit is cleared and templateId_ keeps its old number. The getter hides that
    // number by returning the default.
    _hasBits0 &= ~4;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public string TemplateVersion {
    // A null backing field, meaning absent, reads as the empty default, so callers never get null
    // from this getter.
    get { return templateVersion_ ?? TemplateVersionDefaultValue; }
    set {
      // CheckNotNull throws on null, so a string field can only be made absent through its Clear
      // method.
      templateVersion_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "template_version" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public bool HasTemplateVersion {
    get { return templateVersion_ != null; }
  }
  /// <summary>Clears the value of the "template_version" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public void ClearTemplateVersion() {
    templateVersion_ = null;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public pbc::RepeatedField<string> UserMsg {
    // The property has no setter. Callers add to, remove from or clear the returned list in place.
    get { return userMsg_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public string User {
    get { return user_ ?? UserDefaultValue; }
    set {
      user_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "user" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public bool HasUser {
    get { return user_ != null; }
  }
  /// <summary>Clears the value of the "user" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public void ClearUser() {
    user_ = null;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public string Password {
    get { return password_ ?? PasswordDefaultValue; }
    set {
      password_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "password" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public bool HasPassword {
    get { return password_ != null; }
  }
  /// <summary>Clears the value of the "password" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public void ClearPassword() {
    password_ = null;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public string AppName {
    get { return appName_ ?? AppNameDefaultValue; }
    set {
      appName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "app_name" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public bool HasAppName {
    get { return appName_ != null; }
  }
  /// <summary>Clears the value of the "app_name" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public void ClearAppName() {
    appName_ = null;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public string AppVersion {
    get { return appVersion_ ?? AppVersionDefaultValue; }
    set {
      appVersion_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "app_version" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public bool HasAppVersion {
    get { return appVersion_ != null; }
  }
  /// <summary>Clears the value of the "app_version" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public void ClearAppVersion() {
    appVersion_ = null;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public string SystemName {
    get { return systemName_ ?? SystemNameDefaultValue; }
    set {
      systemName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "system_name" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public bool HasSystemName {
    get { return systemName_ != null; }
  }
  /// <summary>Clears the value of the "system_name" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public void ClearSystemName() {
    systemName_ = null;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public global::Renlarex.RequestLogin.Types.SysInfraType InfraType {
    // With bit 1 clear, this returns TickerPlant even if infraType_ holds another value from an
    // earlier set.
    get { if ((_hasBits0 & 1) != 0) { return infraType_; } else { return InfraTypeDefaultValue; } }
    set {
      _hasBits0 |= 1;
      infraType_ = value;
    }
  }
  /// <summary>Gets whether the "infra_type" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public bool HasInfraType {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "infra_type" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public void ClearInfraType() {
    // Clears presence only. InfraType then reads as TickerPlant and the field is left out of the
    // output.
    _hasBits0 &= ~1;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public pbc::RepeatedField<string> MacAddr {
    // Each string added here becomes its own tagged entry on the wire, in list order.
    get { return macAddr_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public string OsVersion {
    get { return osVersion_ ?? OsVersionDefaultValue; }
    set {
      osVersion_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "os_version" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public bool HasOsVersion {
    get { return osVersion_ != null; }
  }
  /// <summary>Clears the value of the "os_version" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public void ClearOsVersion() {
    osVersion_ = null;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public string OsPlatform {
    get { return osPlatform_ ?? OsPlatformDefaultValue; }
    set {
      osPlatform_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "os_platform" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public bool HasOsPlatform {
    get { return osPlatform_ != null; }
  }
  /// <summary>Clears the value of the "os_platform" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public void ClearOsPlatform() {
    osPlatform_ = null;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public bool AggregatedQuotes {
    // With bit 2 clear, the getter returns false, so an unset field and an explicit false read
    // alike but differ in HasAggregatedQuotes.
    get { if ((_hasBits0 & 2) != 0) { return aggregatedQuotes_; } else { return AggregatedQuotesDefaultValue; } }
    set {
      _hasBits0 |= 2;
      aggregatedQuotes_ = value;
    }
  }
  /// <summary>Gets whether the "aggregated_quotes" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public bool HasAggregatedQuotes {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "aggregated_quotes" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public void ClearAggregatedQuotes() {
    _hasBits0 &= ~2;
  }
  #endregion

  #region Methods
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public RequestLogin() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public RequestLogin(RequestLogin other) : this() {
    // The presence bits are copied along with the values, so the copy reports the same Has results
    // as the source.
    _hasBits0 = other._hasBits0;
    templateId_ = other.templateId_;
    templateVersion_ = other.templateVersion_;
    // The list is cloned so that later edits to either message's list do not show up in the other.
    // Strings can be shared because they are immutable.
    userMsg_ = other.userMsg_.Clone();
    user_ = other.user_;
    password_ = other.password_;
    appName_ = other.appName_;
    appVersion_ = other.appVersion_;
    systemName_ = other.systemName_;
    infraType_ = other.infraType_;
    macAddr_ = other.macAddr_.Clone();
    osVersion_ = other.osVersion_;
    osPlatform_ = other.osPlatform_;
    aggregatedQuotes_ = other.aggregatedQuotes_;
    // UnknownFieldSet.Clone copies the unknown fields so the two messages do not share them.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public RequestLogin Clone() {
    // Returns an independent copy through the copy constructor above.
    return new RequestLogin(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public override bool Equals(object other) {
    // A non-RequestLogin argument becomes null through the as cast and yields false.
    return Equals(other as RequestLogin);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public bool Equals(RequestLogin other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Comparisons go through the getters, so an absent field equals one explicitly set to its
    // default. For example, an unset User and User set to "" compare equal.
    if (TemplateId != other.TemplateId) return false;
    if (TemplateVersion != other.TemplateVersion) return false;
    // List equality compares element by element in order, so the same strings in a different order
    // are unequal.
    if(!userMsg_.Equals(other.userMsg_)) return false;
    if (User != other.User) return false;
    if (Password != other.Password) return false;
    if (AppName != other.AppName) return false;
    if (AppVersion != other.AppVersion) return false;
    if (SystemName != other.SystemName) return false;
    if (InfraType != other.InfraType) return false;
    if(!macAddr_.Equals(other.macAddr_)) return false;
    if (OsVersion != other.OsVersion) return false;
    if (OsPlatform != other.OsPlatform) return false;
    if (AggregatedQuotes != other.AggregatedQuotes) return false;
    // Two null unknown-field sets compare equal through object.Equals.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public override int GetHashCode() {
    // Only present fields are mixed into the hash by XOR. The lists are always mixed in, even when
    // empty.
    int hash = 1;
    if (HasTemplateId) hash ^= TemplateId.GetHashCode();
    if (HasTemplateVersion) hash ^= TemplateVersion.GetHashCode();
    hash ^= userMsg_.GetHashCode();
    if (HasUser) hash ^= User.GetHashCode();
    if (HasPassword) hash ^= Password.GetHashCode();
    if (HasAppName) hash ^= AppName.GetHashCode();
    if (HasAppVersion) hash ^= AppVersion.GetHashCode();
    if (HasSystemName) hash ^= SystemName.GetHashCode();
    if (HasInfraType) hash ^= InfraType.GetHashCode();
    hash ^= macAddr_.GetHashCode();
    if (HasOsVersion) hash ^= OsVersion.GetHashCode();
    if (HasOsPlatform) hash ^= OsPlatform.GetHashCode();
    if (HasAggregatedQuotes) hash ^= AggregatedQuotes.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public override string ToString() {
    // Renders the message as diagnostic JSON, which the DebuggerDisplay attribute on the class
    // shows in the debugger.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public void WriteTo(pb::CodedOutputStream output) {
    // WriteRawMessage calls InternalWriteTo below. The stream must have room for CalculateSize
    // bytes.
    output.WriteRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Fields are written in ascending field-number order, from 130002 up to 154467, and each field
    // is written only when present.
    if (HasAppName) {
      // These three bytes are the varint of tag 1040018, which is 130002 * 8 + 2. Traced: 146 -
      // 128 = 18, 189 - 128 = 61, then 18 + 61 * 128 + 63 * 16384 = 1040018.
      output.WriteRawTag(146, 189, 63);
      output.WriteString(AppName);
    }
    if (HasPassword) {
      output.WriteRawTag(162, 189, 63);
      output.WriteString(Password);
    }
    if (HasUser) {
      output.WriteRawTag(218, 251, 63);
      output.WriteString(User);
    }
    if (HasAppVersion) {
      output.WriteRawTag(218, 173, 64);
      output.WriteString(AppVersion);
    }
    // Writes one tag and one string for each element. Nothing is written for an empty list.
    userMsg_.WriteTo(ref output, _repeated_userMsg_codec);
    if (HasOsPlatform) {
      output.WriteRawTag(162, 169, 70);
      output.WriteString(OsPlatform);
    }
    if (HasOsVersion) {
      output.WriteRawTag(170, 169, 70);
      output.WriteString(OsVersion);
    }
    macAddr_.WriteTo(ref output, _repeated_macAddr_codec);
    if (HasInfraType) {
      // Tag 1228968 is 153621 * 8 + 0, a varint. Traced: 40 + 1 * 128 + 75 * 16384.
      output.WriteRawTag(168, 129, 75);
      // The enum goes out as its integer value, so a value outside 1 to 5 that was cast in is
      // still written as that number.
      output.WriteEnum((int) InfraType);
    }
    if (HasSystemName) {
      output.WriteRawTag(226, 129, 75);
      output.WriteString(SystemName);
    }
    if (HasTemplateVersion) {
      output.WriteRawTag(146, 130, 75);
      output.WriteString(TemplateVersion);
    }
    if (HasAggregatedQuotes) {
      output.WriteRawTag(224, 130, 75);
      // A bool is a one-byte varint, which matches the 3 + 1 in CalculateSize.
      output.WriteBool(AggregatedQuotes);
    }
    if (HasTemplateId) {
      // Tag 1235736 is 154467 * 8 + 0. Traced from the bytes: 24 + 54 * 128 + 75 * 16384.
      output.WriteRawTag(152, 182, 75);
      output.WriteInt32(TemplateId);
    }
    if (_unknownFields != null) {
      // Unknown fields come after all known fields, in the order they were read.
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public int CalculateSize() {
    // Must total exactly the bytes that InternalWriteTo emits, and it uses the same presence
    // checks.
    int size = 0;
    if (HasTemplateId) {
      // Every tag of this message encodes to three varint bytes, hence the 3. A negative
      // TemplateId adds ten bytes for the value.
      size += 3 + pb::CodedOutputStream.ComputeInt32Size(TemplateId);
    }
    if (HasTemplateVersion) {
      // ComputeStringSize counts both the length prefix and the UTF-8 bytes of the string.
      size += 3 + pb::CodedOutputStream.ComputeStringSize(TemplateVersion);
    }
    // Counts one tag and one length-prefixed string for each element.
    size += userMsg_.CalculateSize(_repeated_userMsg_codec);
    if (HasUser) {
      size += 3 + pb::CodedOutputStream.ComputeStringSize(User);
    }
    if (HasPassword) {
      size += 3 + pb::CodedOutputStream.ComputeStringSize(Password);
    }
    if (HasAppName) {
      size += 3 + pb::CodedOutputStream.ComputeStringSize(AppName);
    }
    if (HasAppVersion) {
      size += 3 + pb::CodedOutputStream.ComputeStringSize(AppVersion);
    }
    if (HasSystemName) {
      size += 3 + pb::CodedOutputStream.ComputeStringSize(SystemName);
    }
    if (HasInfraType) {
      // An enum is sized as a varint of its integer value.
      size += 3 + pb::CodedOutputStream.ComputeEnumSize((int) InfraType);
    }
    size += macAddr_.CalculateSize(_repeated_macAddr_codec);
    if (HasOsVersion) {
      size += 3 + pb::CodedOutputStream.ComputeStringSize(OsVersion);
    }
    if (HasOsPlatform) {
      size += 3 + pb::CodedOutputStream.ComputeStringSize(OsPlatform);
    }
    if (HasAggregatedQuotes) {
      // Three tag bytes plus one byte for the bool.
      size += 3 + 1;
    }
    if (_unknownFields != null) {
      // Unknown fields are counted only when one has been read or merged in.
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public void MergeFrom(RequestLogin other) {
    // A null source leaves this message unchanged instead of throwing.
    if (other == null) {
      return;
    }
    if (other.HasTemplateId) {
      // Only fields present in other overwrite this message. Absent fields in other leave the
      // current values as they are.
      TemplateId = other.TemplateId;
    }
    if (other.HasTemplateVersion) {
      TemplateVersion = other.TemplateVersion;
    }
    // Lists are appended, not replaced, so merging a message into itself doubles its list entries.
    userMsg_.Add(other.userMsg_);
    if (other.HasUser) {
      User = other.User;
    }
    if (other.HasPassword) {
      Password = other.Password;
    }
    if (other.HasAppName) {
      AppName = other.AppName;
    }
    if (other.HasAppVersion) {
      AppVersion = other.AppVersion;
    }
    if (other.HasSystemName) {
      SystemName = other.SystemName;
    }
    if (other.HasInfraType) {
      InfraType = other.InfraType;
    }
    macAddr_.Add(other.macAddr_);
    if (other.HasOsVersion) {
      OsVersion = other.OsVersion;
    }
    if (other.HasOsPlatform) {
      OsPlatform = other.OsPlatform;
    }
    if (other.HasAggregatedQuotes) {
      AggregatedQuotes = other.AggregatedQuotes;
    }
    // Combines the unknown fields of both messages, and the result stays null when both are null.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  public void MergeFrom(pb::CodedInputStream input) {
    // ReadRawMessage calls InternalMergeFrom below. Fields already set are overwritten by fields
    // in the input, and the lists are appended to.
    input.ReadRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGenerated]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // A tag that has no case below, including a known field number sent with an unexpected
            // wire type, is stored as an unknown field.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // Each case label is the field number times eight plus the wire type. For example,
          // AppName is 130002 * 8 + 2 = 1040018.
          case 1040018: {
            AppName = input.ReadString();
            break;
          }
          case 1040034: {
            Password = input.ReadString();
            break;
          }
          case 1048026: {
            // When a string field repeats in the input, each read overwrites the last, so the
            // final value wins.
            User = input.ReadString();
            break;
          }
          case 1054426: {
            AppVersion = input.ReadString();
            break;
          }
          case 1062082: {
            // Appends the entry to the list, so repeated occurrences of the tag accumulate in
            // arrival order.
            userMsg_.AddEntriesFrom(ref input, _repeated_userMsg_codec);
            break;
          }
          case 1152162: {
            OsPlatform = input.ReadString();
            break;
          }
          case 1152170: {
            OsVersion = input.ReadString();
            break;
          }
          case 1152866: {
            macAddr_.AddEntriesFrom(ref input, _repeated_macAddr_codec);
            break;
          }
          case 1228968: {
            // The cast does not check the number against the declared members, so any integer read
            // is stored and marked present.
            InfraType = (global::Renlarex.RequestLogin.Types.SysInfraType) input.ReadEnum();
            break;
          }
          case 1229026: {
            SystemName = input.ReadString();
            break;
          }
          case 1229074: {
            TemplateVersion = input.ReadString();
            break;
          }
          case 1229152: {
            AggregatedQuotes = input.ReadBool();
            break;
          }
          case 1235736: {
            // Tag 1235736 is wire type 0. A repeated TemplateId keeps the last value read.
            TemplateId = input.ReadInt32();
            break;
          }
        }
    }
  }
  #endregion

}

#endregion

}

#endregion Designer generated code
