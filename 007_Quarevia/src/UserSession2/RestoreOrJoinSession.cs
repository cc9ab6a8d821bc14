/*
 * Holds a message made of three optional strings and four optional unsigned 32-bit numbers, and
 * reads and writes it in protobuf binary form through Google.Protobuf. Each string counts as set
 * when non-null. Each number has its own bit in _hasBits0, with fields 4, 5, 6 and 7 on bits 1, 2,
 * 4 and 8. Copying, equality, hashing, sizing, writing and merging all consult these flags first.
 * Tags other than the seven expected ones are kept in _unknownFields and written after the known
 * fields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace UserSession2 {

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class RestoreOrJoinSession : pb::IMessage<RestoreOrJoinSession>, pb::IBufferMessage {
  private static readonly pb::MessageParser<RestoreOrJoinSession> _parser = new pb::MessageParser<RestoreOrJoinSession>(() => new RestoreOrJoinSession());
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Bit 1 is MaxCollapsingLevel (field 4), bit 2 is ProtocolVersionMinor (field 5), bit 4 is
  /// ProtocolVersionMajor (field 6) and bit 8 is MarketDataBandwidth (field 7). The members appear
  /// in a different order below, so match them by mask, not by position.
  /// </summary>
  private int _hasBits0;
  public static pb::MessageParser<RestoreOrJoinSession> Parser { get { return _parser; } }

  public static pbr::MessageDescriptor Descriptor {
    // Index 12 must match this message's position in the file descriptor's message list.
    get { return global::UserSession2.UserSession2Reflection.Descriptor.MessageTypes[12]; }
  }

  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  public RestoreOrJoinSession() {
    OnConstruction();
  }

  partial void OnConstruction();

  public RestoreOrJoinSession(RestoreOrJoinSession other) : this() {
    // Copying _hasBits0 carries all four number flags in one step. The three strings are shared,
    // which is harmless since C# strings are immutable, and unknown fields are cloned.
    _hasBits0 = other._hasBits0;
    sessionToken_ = other.sessionToken_;
    privateLabel_ = other.privateLabel_;
    clientAppId_ = other.clientAppId_;
    maxCollapsingLevel_ = other.maxCollapsingLevel_;
    marketDataBandwidth_ = other.marketDataBandwidth_;
    protocolVersionMinor_ = other.protocolVersionMinor_;
    protocolVersionMajor_ = other.protocolVersionMajor_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  public RestoreOrJoinSession Clone() {
    return new RestoreOrJoinSession(this);
  }

  /// <summary>Field number for the "session_token" field.</summary>
  public const int SessionTokenFieldNumber = 1;
  private readonly static string SessionTokenDefaultValue = "";

  private string sessionToken_;
  public string SessionToken {
    // Unset reads as the empty string; HasSessionToken distinguishes that from a token explicitly
    // set to empty, which is still written.
    get { return sessionToken_ ?? SessionTokenDefaultValue; }
    set {
      sessionToken_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "session_token" field is set</summary>
  public bool HasSessionToken {
    get { return sessionToken_ != null; }
  }
  /// <summary>Clears the value of the "session_token" field</summary>
  public void ClearSessionToken() {
    sessionToken_ = null;
  }

  /// <summary>Field number for the "private_label" field.</summary>
  public const int PrivateLabelFieldNumber = 2;
  private readonly static string PrivateLabelDefaultValue = "";

  private string privateLabel_;
  public string PrivateLabel {
    get { return privateLabel_ ?? PrivateLabelDefaultValue; }
    set {
      // Null is refused with an exception because null is the unset marker; ClearPrivateLabel is
      // the way to unset this field.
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

  /// <summary>Field number for the "max_collapsing_level" field.</summary>
  public const int MaxCollapsingLevelFieldNumber = 4;
  private readonly static uint MaxCollapsingLevelDefaultValue = 0;

  private uint maxCollapsingLevel_;
  /// <summary>
  /// Stored as a plain uint with no range check, so any value set here is kept and written as it
  /// is.
  /// </summary>
  public uint MaxCollapsingLevel {
    get { if ((_hasBits0 & 1) != 0) { return maxCollapsingLevel_; } else { return MaxCollapsingLevelDefaultValue; } }
    set {
      _hasBits0 |= 1;
      maxCollapsingLevel_ = value;
    }
  }
  /// <summary>Gets whether the "max_collapsing_level" field is set</summary>
  public bool HasMaxCollapsingLevel {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "max_collapsing_level" field</summary>
  public void ClearMaxCollapsingLevel() {
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "market_data_bandwidth" field.</summary>
  public const int MarketDataBandwidthFieldNumber = 7;
  /// <summary>
  /// Although declared between fields 4 and 5, field 7 uses mask 8 throughout, so its getter,
  /// setter, Has and Clear must all agree on that mask.
  /// </summary>
  private readonly static uint MarketDataBandwidthDefaultValue = 0;

  private uint marketDataBandwidth_;
  public uint MarketDataBandwidth {
    get { if ((_hasBits0 & 8) != 0) { return marketDataBandwidth_; } else { return MarketDataBandwidthDefaultValue; } }
    set {
      _hasBits0 |= 8;
      marketDataBandwidth_ = value;
    }
  }
  /// <summary>Gets whether the "market_data_bandwidth" field is set</summary>
  public bool HasMarketDataBandwidth {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "market_data_bandwidth" field</summary>
  public void ClearMarketDataBandwidth() {
    // Clearing only drops bit 8; the old value stays in marketDataBandwidth_ but is hidden by the
    // getter and no longer serialized.
    _hasBits0 &= ~8;
  }

  /// <summary>Field number for the "protocol_version_minor" field.</summary>
  public const int ProtocolVersionMinorFieldNumber = 5;
  private readonly static uint ProtocolVersionMinorDefaultValue = 0;

  private uint protocolVersionMinor_;
  public uint ProtocolVersionMinor {
    get { if ((_hasBits0 & 2) != 0) { return protocolVersionMinor_; } else { return ProtocolVersionMinorDefaultValue; } }
    set {
      _hasBits0 |= 2;
      protocolVersionMinor_ = value;
    }
  }
  /// <summary>Gets whether the "protocol_version_minor" field is set</summary>
  public bool HasProtocolVersionMinor {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "protocol_version_minor" field</summary>
  public void ClearProtocolVersionMinor() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "protocol_version_major" field.</summary>
  public const int ProtocolVersionMajorFieldNumber = 6;
  private readonly static uint ProtocolVersionMajorDefaultValue = 0;

  private uint protocolVersionMajor_;
  public uint ProtocolVersionMajor {
    get { if ((_hasBits0 & 4) != 0) { return protocolVersionMajor_; } else { return ProtocolVersionMajorDefaultValue; } }
    set {
      _hasBits0 |= 4;
      protocolVersionMajor_ = value;
    }
  }
  /// <summary>Gets whether the "protocol_version_major" field is set</summary>
  public bool HasProtocolVersionMajor {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "protocol_version_major" field</summary>
  public void ClearProtocolVersionMajor() {
    // Like the other clears, this drops bit 4 only, so HasProtocolVersionMajor turns false and the
    // getter returns 0.
    _hasBits0 &= ~4;
  }

  public override bool Equals(object other) {
    return Equals(other as RestoreOrJoinSession);
  }

  public bool Equals(RestoreOrJoinSession other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (SessionToken != other.SessionToken) return false;
    if (PrivateLabel != other.PrivateLabel) return false;
    if (ClientAppId != other.ClientAppId) return false;
    // The numbers compare through their getters, so an unset number and an explicit 0 are equal
    // here.
    if (MaxCollapsingLevel != other.MaxCollapsingLevel) return false;
    if (MarketDataBandwidth != other.MarketDataBandwidth) return false;
    if (ProtocolVersionMinor != other.ProtocolVersionMinor) return false;
    if (ProtocolVersionMajor != other.ProtocolVersionMajor) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  public override int GetHashCode() {
    int hash = 1;
    if (HasSessionToken) hash ^= SessionToken.GetHashCode();
    if (HasPrivateLabel) hash ^= PrivateLabel.GetHashCode();
    if (HasClientAppId) hash ^= ClientAppId.GetHashCode();
    // Only set fields enter the hash, each one XORed into the seed 1.
    if (HasMaxCollapsingLevel) hash ^= MaxCollapsingLevel.GetHashCode();
    if (HasMarketDataBandwidth) hash ^= MarketDataBandwidth.GetHashCode();
    if (HasProtocolVersionMinor) hash ^= ProtocolVersionMinor.GetHashCode();
    if (HasProtocolVersionMajor) hash ^= ProtocolVersionMajor.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  public override string ToString() {
    // Gives JSON-style text for debugging, which the DebuggerDisplay attribute on the class shows.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  public void WriteTo(pb::CodedOutputStream output) {
    // Routes through the library, which calls InternalWriteTo below. Keep CalculateSize in step
    // with InternalWriteTo when fields change, because the library sizes output from it.
    output.WriteRawMessage(this);
  }

  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (HasSessionToken) {
      output.WriteRawTag(10);
      output.WriteString(SessionToken);
    }
    if (HasPrivateLabel) {
      // Tags 10, 18 and 26 are fields 1, 2 and 3 with wire type 2, each written as a length prefix
      // followed by UTF-8 bytes.
      output.WriteRawTag(18);
      output.WriteString(PrivateLabel);
    }
    if (HasClientAppId) {
      output.WriteRawTag(26);
      output.WriteString(ClientAppId);
    }
    if (HasMaxCollapsingLevel) {
      // Tags 32, 40, 48 and 56 are fields 4 to 7 with wire type 0. They are written in
      // field-number order, so MarketDataBandwidth goes last even though it is declared before the
      // version fields.
      output.WriteRawTag(32);
      output.WriteUInt32(MaxCollapsingLevel);
    }
    if (HasProtocolVersionMinor) {
      output.WriteRawTag(40);
      output.WriteUInt32(ProtocolVersionMinor);
    }
    if (HasProtocolVersionMajor) {
      output.WriteRawTag(48);
      output.WriteUInt32(ProtocolVersionMajor);
    }
    if (HasMarketDataBandwidth) {
      output.WriteRawTag(56);
      output.WriteUInt32(MarketDataBandwidth);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  public int CalculateSize() {
    int size = 0;
    if (HasSessionToken) {
      // Each tag is one byte, hence the 1; a session token of 10 ASCII characters adds 1 + 1 + 10
      // = 12 bytes.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(SessionToken);
    }
    if (HasPrivateLabel) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(PrivateLabel);
    }
    if (HasClientAppId) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ClientAppId);
    }
    if (HasMaxCollapsingLevel) {
      // Values under 128 take one varint byte, so a MaxCollapsingLevel of 3 adds 2 bytes; the
      // largest uint takes 5 bytes and adds 6.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MaxCollapsingLevel);
    }
    // The summation order here differs from the write order, which does not change the total.
    if (HasMarketDataBandwidth) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MarketDataBandwidth);
    }
    if (HasProtocolVersionMinor) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ProtocolVersionMinor);
    }
    if (HasProtocolVersionMajor) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ProtocolVersionMajor);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  public void MergeFrom(RestoreOrJoinSession other) {
    if (other == null) {
      return;
    }
    // Set strings from other replace this message's strings, even when they are explicitly empty;
    // unset ones leave the current value alone.
    if (other.HasSessionToken) {
      SessionToken = other.SessionToken;
    }
    if (other.HasPrivateLabel) {
      PrivateLabel = other.PrivateLabel;
    }
    if (other.HasClientAppId) {
      ClientAppId = other.ClientAppId;
    }
    if (other.HasMaxCollapsingLevel) {
      MaxCollapsingLevel = other.MaxCollapsingLevel;
    }
    if (other.HasMarketDataBandwidth) {
      MarketDataBandwidth = other.MarketDataBandwidth;
    }
    if (other.HasProtocolVersionMinor) {
      ProtocolVersionMinor = other.ProtocolVersionMinor;
    }
    if (other.HasProtocolVersionMajor) {
      ProtocolVersionMajor = other.ProtocolVersionMajor;
    }
    // Unknown fields from both sides are combined, not replaced.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // An end-group tag (wire type 4) stops parsing and keeps whatever has been read so far.
    if ((tag & 7) == 4) {
      // Abort on any end group tag.
      return;
    }
    switch(tag) {
        default:
          // Unmatched tags, such as field 4 arriving length-delimited, are preserved here instead
          // of failing the parse.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          SessionToken = input.ReadString();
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
        case 32: {
          // A repeat of the same tag later in the input overwrites this value.
          MaxCollapsingLevel = input.ReadUInt32();
          break;
        }
        case 40: {
          ProtocolVersionMinor = input.ReadUInt32();
          break;
        }
        case 48: {
          ProtocolVersionMajor = input.ReadUInt32();
          break;
        }
        case 56: {
          MarketDataBandwidth = input.ReadUInt32();
          break;
        }
      }
    }
  }

}

}

#endregion Designer generated code
