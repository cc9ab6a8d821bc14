/*
 * Holds a protobuf message of fifteen fields (nine optional strings, one optional bool, four
 * optional unsigned integers and one repeated unsigned integer list) and converts it to and from
 * the wire format. Presence is tracked two ways: a string field counts as set when its backing
 * field is non-null, and each of the five scalar fields owns one bit of _hasBits0. Parsing goes
 * through Parser into InternalMergeFrom, which assigns through the property setters so presence is
 * recorded. Writing goes through WriteTo into InternalWriteTo, which emits only present fields,
 * and CalculateSize must count exactly the bytes that method writes. Fields with unrecognised tags
 * are kept in _unknownFields and written back out.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace UserSession2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class LogonInit : pb::IMessage<LogonInit>, pb::IBufferMessage {
  /// <summary>
  /// Shared parser whose factory builds a fresh empty instance for each parse, which is then filled
  /// through InternalMergeFrom.
  /// </summary>
  private static readonly pb::MessageParser<LogonInit> _parser = new pb::MessageParser<LogonInit>(() => new LogonInit());
  /// <summary>
  /// Holds fields read with unrecognised tags and stays null until one is read, which is why
  /// writing, sizing and hashing check it for null first.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bits for the non-string scalars: 1 is drop_concurrent_session, 2
  /// max_collapsing_level, 4 protocol_version_minor, 8 protocol_version_major and 16
  /// market_data_bandwidth. While a bit is clear, the getter returns the default even if the
  /// backing field still holds an older value.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<LogonInit> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Looks up this message's descriptor by its position among the message types of the reflection
    // class, so the index has to match the message order in that descriptor.
    get { return global::UserSession2.UserSession2Reflection.Descriptor.MessageTypes[7]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public LogonInit() {
    OnConstruction();
  }

  /// <summary>
  /// Partial method with no body in this part of the class; the call in the constructor has no
  /// effect unless another part of the class implements it.
  /// </summary>
  partial void OnConstruction();

  /// <summary>
  /// Copying _hasBits0 first carries over the presence of all five scalars at once. Strings are
  /// immutable, so sharing their references is enough, while the repeated list is cloned so that
  /// the two messages do not share one list.
  /// </summary>
  public LogonInit(LogonInit other) : this() {
    _hasBits0 = other._hasBits0;
    userName_ = other.userName_;
    privateLabel_ = other.privateLabel_;
    clientAppId_ = other.clientAppId_;
    clientVersion_ = other.clientVersion_;
    dropConcurrentSession_ = other.dropConcurrentSession_;
    maxCollapsingLevel_ = other.maxCollapsingLevel_;
    protocolVersionMinor_ = other.protocolVersionMinor_;
    protocolVersionMajor_ = other.protocolVersionMajor_;
    sessionSettings_ = other.sessionSettings_.Clone();
    marketDataBandwidth_ = other.marketDataBandwidth_;
    dialectId_ = other.dialectId_;
    fingerprint_ = other.fingerprint_;
    operatingSystem_ = other.operatingSystem_;
    browser_ = other.browser_;
    deviceModel_ = other.deviceModel_;
    // Unknown fields are cloned as well, so later merges into the copy leave the source unchanged.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public LogonInit Clone() {
    return new LogonInit(this);
  }

  /// <summary>Field number for the "user_name" field.</summary>
  public const int UserNameFieldNumber = 1;
  /// <summary>
  /// Returned by the getter while user_name is unset, so reading the property never yields null.
  /// </summary>
  private readonly static string UserNameDefaultValue = "";

  private string userName_;
  public string UserName {
    get { return userName_ ?? UserNameDefaultValue; }
    set {
      // Null is rejected with an exception rather than treated as unset. ClearUserName is the way
      // to drop the field, which makes HasUserName false and leaves the field out of the output.
      userName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "user_name" field is set</summary>
  public bool HasUserName {
    // Only null means unset, so an explicitly assigned empty string still counts as present and is
    // serialized.
    get { return userName_ != null; }
  }
  /// <summary>Clears the value of the "user_name" field</summary>
  public void ClearUserName() {
    userName_ = null;
  }

  /// <summary>Field number for the "private_label" field.</summary>
  public const int PrivateLabelFieldNumber = 2;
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

  /// <summary>Field number for the "client_app_id" field.</summary>
  public const int ClientAppIdFieldNumber = 3;
  private readonly static string ClientAppIdDefaultValue = "";

  private string clientAppId_;
  public string ClientAppId {
    get { return clientAppId_ ?? ClientAppIdDefaultValue; }
    set {
      clientAppId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "client_app_id" field is set</summary>
  public bool HasClientAppId {
    get { return clientAppId_ != null; }
  }
  /// <summary>Clears the value of the "client_app_id" field</summary>
  public void ClearClientAppId() {
    clientAppId_ = null;
  }

  /// <summary>Field number for the "client_version" field.</summary>
  public const int ClientVersionFieldNumber = 4;
  private readonly static string ClientVersionDefaultValue = "";

  private string clientVersion_;
  public string ClientVersion {
    get { return clientVersion_ ?? ClientVersionDefaultValue; }
    set {
      clientVersion_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "client_version" field is set</summary>
  public bool HasClientVersion {
    get { return clientVersion_ != null; }
  }
  /// <summary>Clears the value of the "client_version" field</summary>
  public void ClearClientVersion() {
    clientVersion_ = null;
  }

  /// <summary>Field number for the "drop_concurrent_session" field.</summary>
  public const int DropConcurrentSessionFieldNumber = 5;
  private readonly static bool DropConcurrentSessionDefaultValue = false;

  private bool dropConcurrentSession_;
  public bool DropConcurrentSession {
    // Returns the stored value only while bit 1 is set. After ClearDropConcurrentSession, the old
    // value stays in the backing field but is hidden behind the default false.
    get { if ((_hasBits0 & 1) != 0) { return dropConcurrentSession_; } else { return DropConcurrentSessionDefaultValue; } }
    set {
      // Setting the bit marks presence even when the value equals the default, so an explicitly
      // assigned false is still written on the wire.
      _hasBits0 |= 1;
      dropConcurrentSession_ = value;
    }
  }
  /// <summary>Gets whether the "drop_concurrent_session" field is set</summary>
  public bool HasDropConcurrentSession {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "drop_concurrent_session" field</summary>
  public void ClearDropConcurrentSession() {
    // Clears only bit 1 and leaves the other four presence bits untouched.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "max_collapsing_level" field.</summary>
  public const int MaxCollapsingLevelFieldNumber = 6;
  private readonly static uint MaxCollapsingLevelDefaultValue = 0;

  private uint maxCollapsingLevel_;
  public uint MaxCollapsingLevel {
    get { if ((_hasBits0 & 2) != 0) { return maxCollapsingLevel_; } else { return MaxCollapsingLevelDefaultValue; } }
    set {
      _hasBits0 |= 2;
      maxCollapsingLevel_ = value;
    }
  }
  /// <summary>Gets whether the "max_collapsing_level" field is set</summary>
  public bool HasMaxCollapsingLevel {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "max_collapsing_level" field</summary>
  public void ClearMaxCollapsingLevel() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "protocol_version_minor" field.</summary>
  public const int ProtocolVersionMinorFieldNumber = 7;
  private readonly static uint ProtocolVersionMinorDefaultValue = 0;

  private uint protocolVersionMinor_;
  public uint ProtocolVersionMinor {
    get { if ((_hasBits0 & 4) != 0) { return protocolVersionMinor_; } else { return ProtocolVersionMinorDefaultValue; } }
    set {
      _hasBits0 |= 4;
      protocolVersionMinor_ = value;
    }
  }
  /// <summary>Gets whether the "protocol_version_minor" field is set</summary>
  public bool HasProtocolVersionMinor {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "protocol_version_minor" field</summary>
  public void ClearProtocolVersionMinor() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "protocol_version_major" field.</summary>
  public const int ProtocolVersionMajorFieldNumber = 8;
  private readonly static uint ProtocolVersionMajorDefaultValue = 0;

  private uint protocolVersionMajor_;
  public uint ProtocolVersionMajor {
    get { if ((_hasBits0 & 8) != 0) { return protocolVersionMajor_; } else { return ProtocolVersionMajorDefaultValue; } }
    set {
      _hasBits0 |= 8;
      protocolVersionMajor_ = value;
    }
  }
  /// <summary>Gets whether the "protocol_version_major" field is set</summary>
  public bool HasProtocolVersionMajor {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "protocol_version_major" field</summary>
  public void ClearProtocolVersionMajor() {
    _hasBits0 &= ~8;
  }

  /// <summary>Field number for the "session_settings" field.</summary>
  public const int SessionSettingsFieldNumber = 9;
  /// <summary>
  /// Codec for field 9 with tag 72, which is field number 9 shifted left by three with wire type 0
  /// (varint). Writes therefore emit a tag and a varint for each element instead of one packed
  /// block.
  /// </summary>
  private static readonly pb::FieldCodec<uint> _repeated_sessionSettings_codec
      = pb::FieldCodec.ForUInt32(72);
  /// <summary>
  /// Readonly and never null, so callers change its contents rather than replacing it. The list has
  /// no presence flag, and an empty list simply writes nothing.
  /// </summary>
  private readonly pbc::RepeatedField<uint> sessionSettings_ = new pbc::RepeatedField<uint>();
  public pbc::RepeatedField<uint> SessionSettings {
    get { return sessionSettings_; }
  }

  /// <summary>Field number for the "market_data_bandwidth" field.</summary>
  public const int MarketDataBandwidthFieldNumber = 10;
  private readonly static uint MarketDataBandwidthDefaultValue = 0;

  private uint marketDataBandwidth_;
  public uint MarketDataBandwidth {
    // Same presence scheme as the other scalars, using bit 16.
    get { if ((_hasBits0 & 16) != 0) { return marketDataBandwidth_; } else { return MarketDataBandwidthDefaultValue; } }
    set {
      _hasBits0 |= 16;
      marketDataBandwidth_ = value;
    }
  }
  /// <summary>Gets whether the "market_data_bandwidth" field is set</summary>
  public bool HasMarketDataBandwidth {
    get { return (_hasBits0 & 16) != 0; }
  }
  /// <summary>Clears the value of the "market_data_bandwidth" field</summary>
  public void ClearMarketDataBandwidth() {
    _hasBits0 &= ~16;
  }

  /// <summary>Field number for the "dialect_id" field.</summary>
  public const int DialectIdFieldNumber = 11;
  private readonly static string DialectIdDefaultValue = "";

  private string dialectId_;
  public string DialectId {
    get { return dialectId_ ?? DialectIdDefaultValue; }
    set {
      dialectId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "dialect_id" field is set</summary>
  public bool HasDialectId {
    get { return dialectId_ != null; }
  }
  /// <summary>Clears the value of the "dialect_id" field</summary>
  public void ClearDialectId() {
    dialectId_ = null;
  }

  /// <summary>Field number for the "fingerprint" field.</summary>
  public const int FingerprintFieldNumber = 12;
  private readonly static string FingerprintDefaultValue = "";

  private string fingerprint_;
  public string Fingerprint {
    get { return fingerprint_ ?? FingerprintDefaultValue; }
    set {
      fingerprint_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "fingerprint" field is set</summary>
  public bool HasFingerprint {
    get { return fingerprint_ != null; }
  }
  /// <summary>Clears the value of the "fingerprint" field</summary>
  public void ClearFingerprint() {
    fingerprint_ = null;
  }

  /// <summary>Field number for the "operating_system" field.</summary>
  public const int OperatingSystemFieldNumber = 13;
  private readonly static string OperatingSystemDefaultValue = "";

  private string operatingSystem_;
  public string OperatingSystem {
    get { return operatingSystem_ ?? OperatingSystemDefaultValue; }
    set {
      operatingSystem_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "operating_system" field is set</summary>
  public bool HasOperatingSystem {
    get { return operatingSystem_ != null; }
  }
  /// <summary>Clears the value of the "operating_system" field</summary>
  public void ClearOperatingSystem() {
    operatingSystem_ = null;
  }

  /// <summary>Field number for the "browser" field.</summary>
  public const int BrowserFieldNumber = 14;
  private readonly static string BrowserDefaultValue = "";

  private string browser_;
  public string Browser {
    get { return browser_ ?? BrowserDefaultValue; }
    set {
      browser_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "browser" field is set</summary>
  public bool HasBrowser {
    get { return browser_ != null; }
  }
  /// <summary>Clears the value of the "browser" field</summary>
  public void ClearBrowser() {
    browser_ = null;
  }

  /// <summary>Field number for the "device_model" field.</summary>
  public const int DeviceModelFieldNumber = 15;
  private readonly static string DeviceModelDefaultValue = "";

  private string deviceModel_;
  public string DeviceModel {
    get { return deviceModel_ ?? DeviceModelDefaultValue; }
    set {
      deviceModel_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "device_model" field is set</summary>
  public bool HasDeviceModel {
    get { return deviceModel_ != null; }
  }
  /// <summary>Clears the value of the "device_model" field</summary>
  public void ClearDeviceModel() {
    deviceModel_ = null;
  }

  public override bool Equals(object other) {
    // The as cast turns any argument that is not a LogonInit into null, which the typed overload
    // reports as unequal.
    return Equals(other as LogonInit);
  }

  public bool Equals(LogonInit other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Comparison goes through the getters, so presence itself is not compared: an unset field and
    // one set to its default value compare equal.
    if (UserName != other.UserName) return false;
    if (PrivateLabel != other.PrivateLabel) return false;
    if (ClientAppId != other.ClientAppId) return false;
    if (ClientVersion != other.ClientVersion) return false;
    if (DropConcurrentSession != other.DropConcurrentSession) return false;
    if (MaxCollapsingLevel != other.MaxCollapsingLevel) return false;
    if (ProtocolVersionMinor != other.ProtocolVersionMinor) return false;
    if (ProtocolVersionMajor != other.ProtocolVersionMajor) return false;
    // RepeatedField equality compares the elements in order, so the same values in a different
    // order make the messages unequal.
    if(!sessionSettings_.Equals(other.sessionSettings_)) return false;
    if (MarketDataBandwidth != other.MarketDataBandwidth) return false;
    if (DialectId != other.DialectId) return false;
    if (Fingerprint != other.Fingerprint) return false;
    if (OperatingSystem != other.OperatingSystem) return false;
    if (Browser != other.Browser) return false;
    if (DeviceModel != other.DeviceModel) return false;
    // The static object.Equals treats two nulls as equal, so two messages without unknown fields
    // still compare equal.
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    // Starts at 1 and XORs in the hash of each present field; unset fields contribute nothing.
    int hash = 1;
    if (HasUserName) hash ^= UserName.GetHashCode();
    if (HasPrivateLabel) hash ^= PrivateLabel.GetHashCode();
    if (HasClientAppId) hash ^= ClientAppId.GetHashCode();
    if (HasClientVersion) hash ^= ClientVersion.GetHashCode();
    if (HasDropConcurrentSession) hash ^= DropConcurrentSession.GetHashCode();
    if (HasMaxCollapsingLevel) hash ^= MaxCollapsingLevel.GetHashCode();
    if (HasProtocolVersionMinor) hash ^= ProtocolVersionMinor.GetHashCode();
    if (HasProtocolVersionMajor) hash ^= ProtocolVersionMajor.GetHashCode();
    // The list is hashed unconditionally because it has no presence flag.
    hash ^= sessionSettings_.GetHashCode();
    if (HasMarketDataBandwidth) hash ^= MarketDataBandwidth.GetHashCode();
    if (HasDialectId) hash ^= DialectId.GetHashCode();
    if (HasFingerprint) hash ^= Fingerprint.GetHashCode();
    if (HasOperatingSystem) hash ^= OperatingSystem.GetHashCode();
    if (HasBrowser) hash ^= Browser.GetHashCode();
    if (HasDeviceModel) hash ^= DeviceModel.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  public override string ToString() {
    // Produces diagnostic JSON text, which is also what the DebuggerDisplay attribute on the class
    // shows.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  public void WriteTo(pb::CodedOutputStream output) {
    // Hands off to the stream, which then calls InternalWriteTo below with a write context.
    output.WriteRawMessage(this);
  }

  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Each tag is the field number shifted left by three, OR'd with the wire type. For user_name,
    // field 1 with length-delimited type 2 gives 1*8+2 = 10. Fields are written in field-number
    // order and only when present.
    if (HasUserName) {
      output.WriteRawTag(10);
      output.WriteString(UserName);
    }
    if (HasPrivateLabel) {
      output.WriteRawTag(18);
      output.WriteString(PrivateLabel);
    }
    if (HasClientAppId) {
      output.WriteRawTag(26);
      output.WriteString(ClientAppId);
    }
    if (HasClientVersion) {
      output.WriteRawTag(34);
      output.WriteString(ClientVersion);
    }
    if (HasDropConcurrentSession) {
      // Field 5 with varint type 0 gives 5*8 = 40, and a bool is written as a single varint byte.
      output.WriteRawTag(40);
      output.WriteBool(DropConcurrentSession);
    }
    if (HasMaxCollapsingLevel) {
      output.WriteRawTag(48);
      output.WriteUInt32(MaxCollapsingLevel);
    }
    if (HasProtocolVersionMinor) {
      output.WriteRawTag(56);
      output.WriteUInt32(ProtocolVersionMinor);
    }
    if (HasProtocolVersionMajor) {
      output.WriteRawTag(64);
      output.WriteUInt32(ProtocolVersionMajor);
    }
    // Writes nothing for an empty list; otherwise each element gets its own tag 72, as set by the
    // codec.
    sessionSettings_.WriteTo(ref output, _repeated_sessionSettings_codec);
    if (HasMarketDataBandwidth) {
      output.WriteRawTag(80);
      output.WriteUInt32(MarketDataBandwidth);
    }
    if (HasDialectId) {
      output.WriteRawTag(90);
      output.WriteString(DialectId);
    }
    if (HasFingerprint) {
      output.WriteRawTag(98);
      output.WriteString(Fingerprint);
    }
    if (HasOperatingSystem) {
      output.WriteRawTag(106);
      output.WriteString(OperatingSystem);
    }
    if (HasBrowser) {
      output.WriteRawTag(114);
      output.WriteString(Browser);
    }
    if (HasDeviceModel) {
      output.WriteRawTag(122);
      output.WriteString(DeviceModel);
    }
    if (_unknownFields != null) {
      // Unknown fields are written after the known ones, so a message that is read and written
      // again keeps data this class does not recognise.
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    // Must add up, field by field, to exactly the bytes InternalWriteTo writes for the same
    // message.
    int size = 0;
    if (HasUserName) {
      // Every field number here is at most 15, so each tag fits in one byte, hence the 1. For
      // UserName "abc", ComputeStringSize gives 1 length byte plus 3 UTF-8 bytes, which is 4, so
      // this line adds 5.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(UserName);
    }
    if (HasPrivateLabel) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(PrivateLabel);
    }
    if (HasClientAppId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ClientAppId);
    }
    if (HasClientVersion) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ClientVersion);
    }
    if (HasDropConcurrentSession) {
      // One tag byte plus one value byte, since true and false each encode as a single-byte
      // varint.
      size += 1 + 1;
    }
    if (HasMaxCollapsingLevel) {
      // A uint32 takes a varint of one to five bytes. The value 300 needs two bytes, so this line
      // adds 3.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MaxCollapsingLevel);
    }
    if (HasProtocolVersionMinor) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ProtocolVersionMinor);
    }
    if (HasProtocolVersionMajor) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ProtocolVersionMajor);
    }
    // Counts a tag byte and a varint for each element, and 0 for an empty list.
    size += sessionSettings_.CalculateSize(_repeated_sessionSettings_codec);
    if (HasMarketDataBandwidth) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MarketDataBandwidth);
    }
    if (HasDialectId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(DialectId);
    }
    if (HasFingerprint) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Fingerprint);
    }
    if (HasOperatingSystem) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(OperatingSystem);
    }
    if (HasBrowser) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Browser);
    }
    if (HasDeviceModel) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(DeviceModel);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(LogonInit other) {
    // Merging from null leaves this message unchanged.
    if (other == null) {
      return;
    }
    if (other.HasUserName) {
      // Only fields present in other overwrite this message. Assigning through the setter also
      // marks the field as present here.
      UserName = other.UserName;
    }
    if (other.HasPrivateLabel) {
      PrivateLabel = other.PrivateLabel;
    }
    if (other.HasClientAppId) {
      ClientAppId = other.ClientAppId;
    }
    if (other.HasClientVersion) {
      ClientVersion = other.ClientVersion;
    }
    if (other.HasDropConcurrentSession) {
      DropConcurrentSession = other.DropConcurrentSession;
    }
    if (other.HasMaxCollapsingLevel) {
      MaxCollapsingLevel = other.MaxCollapsingLevel;
    }
    if (other.HasProtocolVersionMinor) {
      ProtocolVersionMinor = other.ProtocolVersionMinor;
    }
    if (other.HasProtocolVersionMajor) {
      ProtocolVersionMajor = other.ProtocolVersionMajor;
    }
    // The list is appended to rather than replaced, so merging the same source twice duplicates
    // its elements.
    sessionSettings_.Add(other.sessionSettings_);
    if (other.HasMarketDataBandwidth) {
      MarketDataBandwidth = other.MarketDataBandwidth;
    }
    if (other.HasDialectId) {
      DialectId = other.DialectId;
    }
    if (other.HasFingerprint) {
      Fingerprint = other.Fingerprint;
    }
    if (other.HasOperatingSystem) {
      OperatingSystem = other.OperatingSystem;
    }
    if (other.HasBrowser) {
      Browser = other.Browser;
    }
    if (other.HasDeviceModel) {
      DeviceModel = other.DeviceModel;
    }
    // Unknown fields from both messages are combined rather than replaced.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    // Delegates to the stream, which calls InternalMergeFrom. Fields already set here stay as they
    // are unless the input contains them.
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of input, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
    // Wire type 4 marks the end of a group, so parsing of this message stops here and the rest of
    // the input is left to the enclosing reader.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Unrecognised tags, including a known field number with an unexpected wire type, are
          // stored so they survive re-serialization.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // A second occurrence of a singular field overwrites the earlier value, so the last one
          // read wins.
          UserName = input.ReadString();
          break;
        }
        case 18: {
          PrivateLabel = input.ReadString();
          break;
        }
        case 26: {
          ClientAppId = input.ReadString();
          break;
        }
        case 34: {
          ClientVersion = input.ReadString();
          break;
        }
        case 40: {
          DropConcurrentSession = input.ReadBool();
          break;
        }
        case 48: {
          MaxCollapsingLevel = input.ReadUInt32();
          break;
        }
        case 56: {
          ProtocolVersionMinor = input.ReadUInt32();
          break;
        }
        case 64: {
          ProtocolVersionMajor = input.ReadUInt32();
          break;
        }
        // Both encodings of field 9 are accepted: 74 is the packed length-delimited form (9*8+2)
        // and 72 the single-varint form (9*8+0). Either way the values are appended to the list.
        case 74:
        case 72: {
          sessionSettings_.AddEntriesFrom(ref input, _repeated_sessionSettings_codec);
          break;
        }
        case 80: {
          MarketDataBandwidth = input.ReadUInt32();
          break;
        }
        case 90: {
          DialectId = input.ReadString();
          break;
        }
        case 98: {
          // Assigning through the setter marks fingerprint as present even when the string read is
          // empty.
          Fingerprint = input.ReadString();
          break;
        }
        case 106: {
          OperatingSystem = input.ReadString();
          break;
        }
        case 114: {
          Browser = input.ReadString();
          break;
        }
        case 122: {
          DeviceModel = input.ReadString();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
